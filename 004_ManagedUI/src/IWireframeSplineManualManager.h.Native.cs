partial class NativeManualManagerHandle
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
    internal static unsafe void __IWireframeSplineManualManager_delete_ptr_reset(global::NativeInterop.NativeRecord020* cell)
    {
        ClearSlot(cell);
    }
}
