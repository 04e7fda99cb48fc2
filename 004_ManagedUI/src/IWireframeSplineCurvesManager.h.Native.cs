partial class NativeCurvesManagerHandle
{
    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void __Dispose()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    private unsafe void __Finalize()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void __IWireframeSplineCurvesManager_delete_ptr_reset(global::NativeInterop.NativeRecord017* cell)
    {
        ClearSlot(cell);
    }
}
