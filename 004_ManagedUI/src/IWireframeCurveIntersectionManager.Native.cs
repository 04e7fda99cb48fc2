partial class IntersectionModelHandle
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

partial class IntersectionModelObserver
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
    internal static unsafe void ResetIntersectionModel(global::NativeInterop.NativeChunkCedar* cell)
    {
        ClearSlot(cell);
    }

    internal static unsafe void ResetIntersectionObserver(global::NativeInterop.NativeBlock0892* cell)
    {
        ResetObserverSlot(cell, null);
    }
}
