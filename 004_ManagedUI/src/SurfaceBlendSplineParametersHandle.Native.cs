partial class SurfaceBlendSplineParametersHandle
{
    /// <summary>
    /// Holds the host's value: a new block whose first field is its pointer.
    /// </summary>
    public unsafe SurfaceBlendSplineParametersHandle(ISurfaceBlendSplineParameters* value)
    {
        pPtr = (NativeInterop.NativeCellEmber*)global::Module1.@new((ulong)sizeof(NativeInterop.NativeCellEmber));
        *(ISurfaceBlendSplineParameters**)pPtr = value;
    }

    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void Dispose0()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    private unsafe void Dispose1()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ResetSurfaceBlendSplineParametersHandle(global::NativeInterop.NativeCellEmber* cell)
    {
        ClearSlot(cell);
    }
}
