partial class NativeRevolvedModelHandle
{
    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void Destructor()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    private unsafe void Finalizer()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ResetRevolvedModel(global::NativeInterop.NativeSpanWillow* cell)
    {
        ClearSlot(cell);
    }
}
