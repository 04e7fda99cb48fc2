partial class NativeGeometryTypeHandle
{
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
    internal static unsafe void ResetGeometryType(global::NativeInterop.NativeTokenViolet* cell)
    {
        ClearSlot(cell);
    }
}
