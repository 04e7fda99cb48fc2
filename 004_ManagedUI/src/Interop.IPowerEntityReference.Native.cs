partial class NativeTangencyHandle
{
    /// <summary>
    /// Owns the given observer: a new block whose first field is the observer pointer.
    /// </summary>
    public unsafe NativeTangencyHandle(NativeLayouts.ManagedObserver* observer)
    {
        pPtr = (NativeInterop.NativeBlock0532*)global::Module1.@new((ulong)sizeof(NativeInterop.NativeBlock0532));
        *(NativeLayouts.ManagedObserver**)pPtr = observer;
    }

    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void ReleaseOnDispose()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }

    private unsafe void ReleaseOnFinalize()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ResetNativeTangencyHandle(global::NativeInterop.NativeBlock0532* cell)
    {
        ResetObserverSlot(cell, null);
    }
}
