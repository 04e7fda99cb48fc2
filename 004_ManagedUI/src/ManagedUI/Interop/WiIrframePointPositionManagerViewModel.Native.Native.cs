partial class WireframePointPositionHandle
{
    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void DestroyHandle()
    {
        global::Module1.FreeCell(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizeHandle()
    {
        global::Module1.FreeCell(pPtr);
        pPtr = null;
    }
}

partial class PointPositionObserverHandle
{
    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void DestroyHandle()
    {
        global::Module1.FreeObserverCell(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizeHandle()
    {
        global::Module1.FreeObserverCell(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ResetWireframePointPositionHandle(global::NativeInterop.NativeRecord001* cell)
    {
        ClearCell(cell);
    }

    internal static unsafe void ResetPointPositionObserverHandle(global::NativeInterop.NativeBlock1173* cell)
    {
        ResetObserverCell(cell);
    }
}
