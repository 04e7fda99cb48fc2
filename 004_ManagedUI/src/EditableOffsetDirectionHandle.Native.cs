partial class EditableOffsetDirectionHandle
{
    /// <summary>
    /// Holds the host's value: a new block whose first field is the value pointer.
    /// </summary>
    public unsafe EditableOffsetDirectionHandle(IWireframeLineNormalChainManager.IEditableOffsetDirection* value)
    {
        pPtr = (global::NativeInterop.NativeChunkSable*)global::Module1.@new((ulong)sizeof(global::NativeInterop.NativeChunkSable));
        *(IWireframeLineNormalChainManager.IEditableOffsetDirection**)pPtr = value;
    }

    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void DisposeNative()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizeNative()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ResetEditableOffsetDirection(global::NativeInterop.NativeChunkSable* cell)
    {
        ClearSlot(cell);
    }
}
