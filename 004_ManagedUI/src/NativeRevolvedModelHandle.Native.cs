partial class NativeRevolvedModelHandle
{
    /// <summary>
    /// Holds the host's manager: a new block whose first field is its pointer.
    /// </summary>
    public unsafe NativeRevolvedModelHandle(ISurfaceRevolvedManager* value)
    {
        pPtr = (global::NativeInterop.NativeSpanWillow*)global::Module1.@new((ulong)sizeof(global::NativeInterop.NativeSpanWillow));
        *(ISurfaceRevolvedManager**)pPtr = value;
    }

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
