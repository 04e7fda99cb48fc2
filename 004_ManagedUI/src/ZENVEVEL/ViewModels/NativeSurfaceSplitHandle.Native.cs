partial class NativeSurfaceSplitHandle
{
    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void DisposeImpl()
    {
        global::Module1.FreeCell(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizeImpl()
    {
        global::Module1.FreeCell(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ResetSurfaceSplitManagerPointer(global::NativeInterop.NativeTokenAmber* cell)
    {
        ClearCell(cell);
    }
}
