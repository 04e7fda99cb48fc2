partial class ShortestPathManagerHandle
{
    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void ReleaseNativePointer()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizeNativePointer()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

partial class NativeSessionHandle
{
    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void ReleaseNativePointer()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizeNativePointer()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ResetShortestPathManager(global::NativeInterop.NativeChunkHarbor* cell)
    {
        ClearSlot(cell);
    }

    internal static unsafe void ResetNativeSession(global::NativeInterop.NativeBlock0943* cell)
    {
        ClearSlot(cell);
    }
}
