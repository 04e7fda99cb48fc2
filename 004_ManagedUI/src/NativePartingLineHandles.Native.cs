partial class NativePartingLineManagerHandle
{
    /// <summary>
    /// Holds the host's manager: a new block whose first field is the manager pointer.
    /// </summary>
    public unsafe NativePartingLineManagerHandle(IWireframeCurvePartingLineManager* manager)
    {
        pPtr = (global::NativeInterop.NativeChunkFjord*)global::Module1.@new((ulong)sizeof(global::NativeInterop.NativeChunkFjord));
        *(IWireframeCurvePartingLineManager**)pPtr = manager;
    }

    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void ReleaseNativePointer()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizeNativePointer()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

partial class NativeModelObserverHandle6
{
    /// <summary>
    /// Owns the given observer: a new block whose first field is the observer pointer.
    /// </summary>
    public unsafe NativeModelObserverHandle6(global::NativeLayouts.ManagedObserver* observer)
    {
        pPtr = (global::NativeInterop.NativeBlock0922*)global::Module1.@new((ulong)sizeof(void*));
        *(global::NativeLayouts.ManagedObserver**)pPtr = observer;
    }

    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void ReleaseNativePointer()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizeNativePointer()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ResetPartingLineManager(global::NativeInterop.NativeChunkFjord* cell)
    {
        ClearSlot(cell);
    }

    internal static unsafe void ResetPartingLineObserver(global::NativeInterop.NativeBlock0922* cell)
    {
        ResetObserverSlot(cell, null);
    }
}
