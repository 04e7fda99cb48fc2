partial class EditableGeometryModelHandle
{
    /// <summary>
    /// Holds the host's value: a new block whose first field is its pointer.
    /// </summary>
    public unsafe EditableGeometryModelHandle(ISurfaceBlendTwoSurfacesManager.IEditableGeometryType* value)
    {
        pPtr = (NativeInterop.NativeCellJuniper*)global::Module1.@new((ulong)sizeof(NativeInterop.NativeCellJuniper));
        *(ISurfaceBlendTwoSurfacesManager.IEditableGeometryType**)pPtr = value;
    }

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
