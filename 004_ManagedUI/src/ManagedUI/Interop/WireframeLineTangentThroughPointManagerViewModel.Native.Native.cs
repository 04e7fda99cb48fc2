partial class WireframeLineTangentHandle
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

partial class ModelObserverHandle13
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
    internal static unsafe void ResetWireframeLineTangentHandle(global::NativeInterop.NativeRecordCedar* cell)
    {
        ClearCell(cell);
    }

    internal static unsafe void ResetModelObserverHandle13(global::NativeInterop.NativeBlock1154* cell)
    {
        ResetObserverCell(cell);
    }
}
