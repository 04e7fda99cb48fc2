internal partial class Module1
{
    internal static unsafe void ResetToken(global::NativeInterop.NativeTokenLumen* cell)
    {
        ClearSlot(cell);
    }
}

partial class WireframeArcEndpointsObserver
{
    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void ReleaseOnDispose()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void ReleaseOnFinalize()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}
