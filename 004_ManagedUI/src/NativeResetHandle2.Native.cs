partial class NativeResetHandle2
{
    /// <summary>
    /// Owns the given observer: a new block whose first field is the observer pointer.
    /// </summary>
    public unsafe NativeResetHandle2(global::NativeLayouts.ManagedObserver* observer)
    {
        pPtr = (global::NativeInterop.NativeBlock084*)global::Module1.@new((ulong)sizeof(void*));
        *(global::NativeLayouts.ManagedObserver**)pPtr = observer;
    }

    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block: the letters dialog holds its model observer
    /// here.
    /// </summary>
    private unsafe void DisposeManaged()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }

    private unsafe void DestroyNative()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ResetNativeHandle(global::NativeInterop.NativeBlock084* cell)
    {
        ResetObserverSlot(cell, null);
    }
}
