partial class WireframeLettersHandle
{
    /// <summary>
    /// Holds the host's manager: a new block whose first field is the manager pointer.
    /// </summary>
    public unsafe WireframeLettersHandle(IWireframeCreateLettersManager* manager)
    {
        pPtr = (NativeInterop.NativeTokenXenon*)global::Module1.@new((ulong)sizeof(IWireframeCreateLettersManager*));
        *(IWireframeCreateLettersManager**)pPtr = manager;
    }

    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void DisposeManaged()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    private unsafe void DestroyNative()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ResetWireframeLettersManager(global::NativeInterop.NativeTokenXenon* cell)
    {
        ClearSlot(cell);
    }
}
