partial class SurfaceOverflowUVHandle
{
    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void DestroyNative()
    {
        global::Module1.FreeCell(pPtr);
        pPtr = null;
    }

    private unsafe void ReleaseNative()
    {
        global::Module1.FreeCell(pPtr);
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
        global::Module1.FreeObserverCell(pPtr);
        pPtr = null;
    }

    private unsafe void ReleaseNative()
    {
        global::Module1.FreeObserverCell(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void axbq(global::NativeInterop.NativeSpanQuartz* cell)
    {
        ClearCell(cell);
    }

    internal static unsafe void axbc(global::NativeInterop.NativeBlock0512* cell)
    {
        ResetObserverCell(cell);
    }
}
