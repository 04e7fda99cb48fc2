partial class TwoSurfacesModelHandle
{
    /// <summary>
    /// Holds the host's manager: a new block whose first field is its pointer.
    /// </summary>
    public unsafe TwoSurfacesModelHandle(ISurfaceBlendTwoSurfacesManager* manager)
    {
        pPtr = (NativeInterop.NativeCellKestrel*)global::Module1.@new((ulong)sizeof(NativeInterop.NativeCellKestrel));
        *(ISurfaceBlendTwoSurfacesManager**)pPtr = manager;
    }

    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void DisposeManagedState()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    private unsafe void ReleaseNativeState()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ResetTwoSurfacesModel(global::NativeInterop.NativeCellKestrel* cell)
    {
        ClearSlot(cell);
    }
}
