partial class FlowlineModelHandle
{
    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void DestroyReference()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizeReference()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

partial class FlowlineModelObserver
{
    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void DestroyReference()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizeReference()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ResetFlowlineModel(global::NativeInterop.NativeChunkBirch* cell)
    {
        ClearSlot(cell);
    }

    internal static unsafe void ResetFlowlineObserver(global::NativeInterop.NativeBlock088* cell)
    {
        ResetObserverSlot(cell, null);
    }
}
