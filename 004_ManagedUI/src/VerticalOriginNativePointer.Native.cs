partial class VerticalOriginNativePointer
{
    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void DisposeManaged()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    private unsafe void DisposeNative()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ReleaseVerticalOriginModel(global::NativeInterop.OpaqueBlock41* cell)
    {
        ClearSlot(cell);
    }
}
