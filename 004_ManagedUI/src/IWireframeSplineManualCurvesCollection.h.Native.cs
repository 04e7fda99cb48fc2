partial class NativeManualObserverHandle
{
    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void __Dispose()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }

    private unsafe void __Finalize()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void __IWireframeSplineManualCurvesCollection_delete_ptr_reset(global::NativeInterop.Blob16C* cell)
    {
        ResetObserverSlot(cell, null);
    }
}
