partial class WireframeCurveOnAllEdgesNativeHandle
{
    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void ReleaseOnDispose()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    private unsafe void ReleaseOnFinalize()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

partial class WireframeCurveOnAllEdgesObserverHandle
{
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
    internal static unsafe void ResetAllEdgesManagerPointer(global::NativeInterop.NativeChunkDelta* cell)
    {
        ClearSlot(cell);
    }

    internal static unsafe void ResetAllEdgesObserverPointer(global::NativeInterop.NativeBlock0902* cell)
    {
        ResetObserverSlot(cell, null);
    }
}
