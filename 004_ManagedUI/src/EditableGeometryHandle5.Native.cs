partial class EditableGeometryHandle5
{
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
    internal static unsafe void ResetEditableGeometryHandle5(global::NativeInterop.NativeSpanViolet* cell)
    {
        ClearSlot(cell);
    }
}
