partial class EditableGeometryHandle6
{
    /// <summary>
    /// Holds the host's geometry type value: a new block whose first field is its pointer.
    /// </summary>
    public unsafe EditableGeometryHandle6(ISurfaceRuledLoftedManager.IEditableGeometryType* value)
    {
        pPtr = (global::NativeInterop.NativeSpanXenon*)global::Module1.@new((ulong)sizeof(global::NativeInterop.NativeSpanXenon));
        *(ISurfaceRuledLoftedManager.IEditableGeometryType**)pPtr = value;
    }

    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void ReleaseOnDispose()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    private unsafe void ReleaseOnFinalize()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ResetEditableGeometryHandle6(global::NativeInterop.NativeSpanXenon* cell)
    {
        ClearSlot(cell);
    }
}
