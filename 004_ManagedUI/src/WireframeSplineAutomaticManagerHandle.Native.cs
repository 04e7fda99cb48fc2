partial class WireframeSplineAutomaticManagerHandle
{
    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void OnDisposing()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    private unsafe void OnFinalizing()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ResetAutomaticManager(global::NativeInterop.NativeRecord014* cell)
    {
        ClearSlot(cell);
    }
}
