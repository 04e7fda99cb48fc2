partial class SurfaceOverflowUVHandle
{
    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void DestroyNative()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    private unsafe void ReleaseNative()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

partial class ModelObserverHandle5
{
    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void DestroyNative()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }

    private unsafe void ReleaseNative()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ResetSurfaceOverflowUVHandle(global::NativeInterop.NativeSpanQuartz* cell)
    {
        ClearSlot(cell);
    }

    internal static unsafe void ResetModelObserverHandle5(global::NativeInterop.NativeBlock0512* cell)
    {
        ResetObserverSlot(cell, null);
    }
}
