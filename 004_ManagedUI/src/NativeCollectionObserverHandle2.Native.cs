partial class NativeCollectionObserverHandle2
{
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
    internal static unsafe void ResetNativeCollectionObserverHandle2(global::NativeInterop.NativeRecord091* cell)
    {
        ResetObserverSlot(cell, null);
    }
}
