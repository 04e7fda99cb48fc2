partial class NativeUVManagerHandle
{
    /// <summary>
    /// Holds the host's manager: a new block whose first field is its pointer.
    /// </summary>
    public unsafe NativeUVManagerHandle(ISurfaceEditUVManager* manager)
    {
        pPtr = (global::NativeCellQuartz*)global::Module1.@new((ulong)sizeof(global::NativeCellQuartz));
        *(ISurfaceEditUVManager**)pPtr = manager;
    }

    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void DisposeManaged()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    private unsafe void DisposeUnmanaged()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ResetUVManager(global::NativeCellQuartz* cell)
    {
        ClearSlot(cell);
    }
}
