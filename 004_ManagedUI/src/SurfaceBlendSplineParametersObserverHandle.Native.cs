partial class SurfaceBlendSplineParametersObserverHandle
{
    /// <summary>
    /// Owns the given observer: a new block whose first field is the observer pointer.
    /// </summary>
    public unsafe SurfaceBlendSplineParametersObserverHandle(NativeLayouts.ManagedObserver* observer)
    {
        pPtr = (NativeInterop.NativeBlock0133*)global::Module1.@new((ulong)sizeof(NativeInterop.NativeBlock0133));
        *(NativeLayouts.ManagedObserver**)pPtr = observer;
    }

    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void Dispose0()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }

    private unsafe void Dispose1()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ResetSurfaceBlendSplineParametersObserverHandle(global::NativeInterop.NativeBlock0133* cell)
    {
        ResetObserverSlot(cell, null);
    }
}
