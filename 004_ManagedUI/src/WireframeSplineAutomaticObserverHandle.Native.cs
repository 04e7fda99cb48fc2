partial class WireframeSplineAutomaticObserverHandle
{
    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void OnDisposing()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }

    private unsafe void OnFinalizing()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ResetAutomaticObserver(global::NativeInterop.NativeBlock1303* cell)
    {
        ResetObserverSlot(cell, null);
    }
}
