partial class NativeModelHandle5
{
    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void DestroyNative()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizeNative()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

partial class NativeModelObserver2
{
    /// <summary>
    /// Owns the given observer: a new block whose first field is the observer pointer.
    /// </summary>
    public unsafe NativeModelObserver2(global::NativeLayouts.ManagedObserver* ptr)
    {
        pPtr = (global::NativeInterop.NativeBlock050*)global::Module1.@new((ulong)sizeof(global::NativeInterop.NativeBlock050));
        *(global::NativeLayouts.ManagedObserver**)pPtr = ptr;
    }

    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void DestroyNative()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizeNative()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

partial class NativeValuesObserver
{
    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void DestroyNative()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizeNative()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ResetNativeModelHandle5(global::NativeInterop.NativeSpanPebble* cell)
    {
        ClearSlot(cell);
    }

    internal static unsafe void ResetNativeModelObserver2(global::NativeInterop.NativeBlock050* cell)
    {
        ResetObserverSlot(cell, null);
    }

    internal static unsafe void ResetNativeValuesObserver(global::NativeInterop.NativeRecord074* cell)
    {
        ResetObserverSlot(cell, null);
    }
}
