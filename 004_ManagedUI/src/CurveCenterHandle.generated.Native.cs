partial class CurveCenterHandle
{
    /// <summary>
    /// Holds the host's manager: a new block whose first field is the manager pointer.
    /// </summary>
    public unsafe CurveCenterHandle(IWireframeCurveCenterManager* manager)
    {
        pPtr = (global::NativeInterop.NativeTokenYarrow*)global::Module1.@new((ulong)sizeof(global::NativeInterop.NativeTokenYarrow));
        *(IWireframeCurveCenterManager**)pPtr = manager;
    }

    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void DestroyPointer()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizePointer()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ResetCurveCenterManager(global::NativeInterop.NativeTokenYarrow* cell)
    {
        ClearSlot(cell);
    }
}
