partial class NativeFilletChainsHandle
{
    /// <summary>
    /// Holds the host's manager: a new block whose first field is the manager pointer.
    /// </summary>
    public unsafe NativeFilletChainsHandle(IWireframeFilletChainsManager* manager)
    {
        pPtr = (global::NativeInterop.NativeChunkNimbus*)global::Module1.@new((ulong)sizeof(global::NativeInterop.NativeChunkNimbus));
        *(IWireframeFilletChainsManager**)pPtr = manager;
    }

    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void OnDispose()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    private unsafe void OnFinalize()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

partial class FilletChainsObserverHandle
{
    /// <summary>
    /// Owns the given observer: a new block whose first field is the observer pointer.
    /// </summary>
    public unsafe FilletChainsObserverHandle(global::NativeLayouts.ManagedObserver* observer)
    {
        pPtr = (global::NativeInterop.NativeBlock1002*)global::Module1.@new((ulong)sizeof(global::NativeInterop.NativeBlock1002));
        *(global::NativeLayouts.ManagedObserver**)pPtr = observer;
    }

    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void OnDispose()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }

    private unsafe void OnFinalize()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ResetFilletChainsPointer(global::NativeInterop.NativeChunkNimbus* cell)
    {
        ClearSlot(cell);
    }

    internal static unsafe void ResetFilletChainsObserverPointer(global::NativeInterop.NativeBlock1002* cell)
    {
        ResetObserverSlot(cell, null);
    }
}
