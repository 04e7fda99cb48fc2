partial class EditableGeometryModelHandle
{
    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void DisposeManagedState()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    private unsafe void ReleaseNativeState()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ResetEditableGeometryModel(global::NativeInterop.NativeCellJuniper* cell)
    {
        ClearSlot(cell);
    }
}
