partial class WireframeSplineBlendedParametersHandle
{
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
    internal static unsafe void ResetWireframeSplineBlendedParametersHandle(global::NativeInterop.NativeRecord016* cell)
    {
        ClearSlot(cell);
    }
}
