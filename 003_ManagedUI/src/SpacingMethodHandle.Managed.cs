public sealed partial class SpacingMethodHandle : System.IDisposable
{
    /// <summary>
    /// Native storage that holds the IEditableSpacingMethod pointer in its first eight bytes.
    /// </summary>
    private unsafe NativeLayouts.NativeRecord16* pPtr;

    public unsafe IWireframeLineNormalChainManager.IEditableSpacingMethod* GetPointer()
    {
        // Reads that 64-bit slot and reinterprets it as the interface pointer;
        // SpacingMethodViewModelBase.RawNativeModel returns this value.
        IWireframeLineNormalChainManager.IEditableSpacingMethod* pointer = (IWireframeLineNormalChainManager.IEditableSpacingMethod*)*(long*)this.pPtr;
        System.GC.KeepAlive(this);
        return pointer;
    }

    /// <summary>
    /// Identical to GetPointer; both read the slot afresh on every call.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    public unsafe IWireframeLineNormalChainManager.IEditableSpacingMethod* op_MemberSelection()
    {
        IWireframeLineNormalChainManager.IEditableSpacingMethod* pointer = (IWireframeLineNormalChainManager.IEditableSpacingMethod*)*(long*)this.pPtr;
        System.GC.KeepAlive(this);
        return pointer;
    }

    public unsafe void reset()
    {
        // Passes the storage to Module1.ResetSpacingMethod; SpacingMethodViewModelBase calls this
        // from ReleaseResources.
        Module1.ResetSpacingMethod(this.pPtr);
        System.GC.KeepAlive(this);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        // True calls DestroyNative; false calls FinalizeNative.
        if (disposing)
        {
            this.DestroyNative();
        }
        else
        {
            this.FinalizeNative();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        System.GC.SuppressFinalize((object)this);
        System.GC.KeepAlive(this);
    }
}
