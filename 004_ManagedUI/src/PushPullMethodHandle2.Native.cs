partial class PushPullMethodHandle2
{
    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void ReleaseManagedPushPull()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    private unsafe void ReleaseUnmanagedPushPull()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ResetPushPullMethodHandle2(global::NativeInterop.OpaqueBlock77* cell)
    {
        ClearSlot(cell);
    }
}
