partial class NativeModelHandle7
{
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

partial class EditableTangencyHandle
{
    /// <summary>
    /// Holds the host's value: a new block whose first field is its pointer.
    /// </summary>
    public unsafe EditableTangencyHandle(ISurfacePowerSurfaceManager.IEditableNormalTangency* value)
    {
        pPtr = (NativeInterop.NativeSpanSable*)global::Module1.@new((ulong)sizeof(NativeInterop.NativeSpanSable));
        *(ISurfacePowerSurfaceManager.IEditableNormalTangency**)pPtr = value;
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
    internal static unsafe void ResetNativeModelHandle7(global::NativeInterop.NativeSpanTundra* cell)
    {
        ClearSlot(cell);
    }

    internal static unsafe void ResetEditableTangencyHandle(global::NativeInterop.NativeSpanSable* cell)
    {
        ClearSlot(cell);
    }
}
