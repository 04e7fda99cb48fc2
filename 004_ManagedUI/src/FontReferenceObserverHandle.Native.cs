partial class FontReferenceObserverHandle
{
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
    internal static unsafe void ResetFontReferenceObserverHandle(global::NativeInterop.NativeRecord131* cell)
    {
        ResetObserverSlot(cell, null);
    }
}
