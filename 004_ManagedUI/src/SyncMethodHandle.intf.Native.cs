partial class SyncMethodHandle
{
    /// <summary>
    /// Holds the host's sync method value: a new block whose first field is its pointer.
    /// </summary>
    public unsafe SyncMethodHandle(ISurfaceRuledLoftedManager.IEditableSyncMethod* value)
    {
        pPtr = (global::NativeInterop.NativeSpanYarrow*)global::Module1.@new((ulong)sizeof(global::NativeInterop.NativeSpanYarrow));
        *(ISurfaceRuledLoftedManager.IEditableSyncMethod**)pPtr = value;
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
    internal static unsafe void ResetSyncMethodHandle(global::NativeInterop.NativeSpanYarrow* cell)
    {
        ClearSlot(cell);
    }
}
