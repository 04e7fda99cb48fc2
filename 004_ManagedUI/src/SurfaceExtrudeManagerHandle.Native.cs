partial class SurfaceExtrudeManagerHandle
{
    /// <summary>
    /// Holds the host's manager: a new block whose first field is the manager pointer.
    /// </summary>
    public unsafe SurfaceExtrudeManagerHandle(ISurfaceExtrudeManager* manager)
    {
        pPtr = (NativeInterop.NativeCellTundra*)global::Module1.@new((ulong)sizeof(NativeInterop.NativeCellTundra));
        *(ISurfaceExtrudeManager**)pPtr = manager;
    }

    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void OnDispose()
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
    internal static unsafe void ResetSurfaceExtrudeManagerPointer(global::NativeInterop.NativeCellTundra* cell)
    {
        ClearSlot(cell);
    }
}
