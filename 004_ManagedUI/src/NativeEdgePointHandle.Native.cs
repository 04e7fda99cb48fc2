partial class NativeEdgePointHandle
{
    /// <summary>
    /// Holds the host's manager: a new block whose first field is the manager pointer.
    /// </summary>
    public unsafe NativeEdgePointHandle(IWireframeCircleEdgePointManager* manager)
    {
        pPtr = (global::NativeInterop.NativeTokenWillow*)global::Module1.@new((ulong)sizeof(global::NativeInterop.NativeTokenWillow));
        *(IWireframeCircleEdgePointManager**)pPtr = manager;
    }

    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void OnDestroy()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    private unsafe void OnFinalize()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ResetEdgePointManager(global::NativeInterop.NativeTokenWillow* cell)
    {
        ClearSlot(cell);
    }
}
