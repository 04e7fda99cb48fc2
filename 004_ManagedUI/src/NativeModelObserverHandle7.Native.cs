partial class NativeModelObserverHandle7
{
    /// <summary>
    /// Owns the given observer: a new block whose first field is the observer pointer.
    /// </summary>
    public unsafe NativeModelObserverHandle7(global::NativeLayouts.ManagedObserver* observer)
    {
        pPtr = (global::NativeInterop.NativeBlock1084*)global::Module1.@new((ulong)sizeof(void*));
        *(global::NativeLayouts.ManagedObserver**)pPtr = observer;
    }

    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void OnFinalize()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }

    private unsafe void OnDispose()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ResetNativeModelObserverHandle7(global::NativeInterop.NativeBlock1084* cell)
    {
        ResetObserverSlot(cell, null);
    }
}
