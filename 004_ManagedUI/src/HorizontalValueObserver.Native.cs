partial class HorizontalValueObserver
{
    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void DisposeManaged()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }

    private unsafe void DisposeNative()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ReleaseHorizontalValueObserver(global::NativeInterop.NativeRecord032* cell)
    {
        ResetObserverSlot(cell, null);
    }
}
