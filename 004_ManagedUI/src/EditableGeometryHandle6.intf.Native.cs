partial class EditableGeometryHandle6
{
    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void bvxf()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    private unsafe void bvxe()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void bkmu(global::NativeInterop.NativeSpanXenon* cell)
    {
        ClearSlot(cell);
    }
}
