partial class WireframeLineNormalPointHandle
{
    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void ReleaseNative()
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
    internal static unsafe void ResetWireframeLineNormalPointHandle(global::NativeInterop.NativeChunkXenon* cell)
    {
        ClearSlot(cell);
    }
}
