partial class TwoSurfacesObserverHandle
{
    /// <summary>
    /// Owns the given observer: a new block whose first field is the observer pointer.
    /// </summary>
    public unsafe TwoSurfacesObserverHandle(NativeLayouts.ManagedObserver* observer)
    {
        pPtr = (NativeInterop.NativeBlock0192*)global::Module1.@new((ulong)sizeof(NativeInterop.NativeBlock0192));
        *(NativeLayouts.ManagedObserver**)pPtr = observer;
    }

    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void DisposeManagedState()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }

    private unsafe void ReleaseNativeState()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ResetTwoSurfacesObserver(global::NativeInterop.NativeBlock0192* cell)
    {
        ResetObserverSlot(cell, null);
    }
}
