public sealed partial class OffsetDirectionHandle : System.IDisposable
{
    /// <summary>
    /// Points at native storage whose first eight bytes hold the IEditableOffsetDirection pointer.
    /// </summary>
    private unsafe NativeLayouts.NativeRecord15* pPtr;

    public unsafe IWireframeLineNormalChainManager.IEditableOffsetDirection* GetPointer()
    {
        // Dereferences pPtr as a 64-bit value and casts it to the interface pointer, so the stored
        // pointer must sit at offset zero of that storage.
        IWireframeLineNormalChainManager.IEditableOffsetDirection* pointer = (IWireframeLineNormalChainManager.IEditableOffsetDirection*)*(long*)this.pPtr;
        System.GC.KeepAlive(this);
        return pointer;
    }

    /// <summary>
    /// Performs the same read as GetPointer, freshly on each call.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    public unsafe IWireframeLineNormalChainManager.IEditableOffsetDirection* op_MemberSelection()
    {
        IWireframeLineNormalChainManager.IEditableOffsetDirection* pointer = (IWireframeLineNormalChainManager.IEditableOffsetDirection*)*(long*)this.pPtr;
        System.GC.KeepAlive(this);
        return pointer;
    }

    public unsafe void reset()
    {
        // Passes the native storage to Module1.ResetOffsetDirection; OffsetDirectionViewModelBase
        // calls this before disposing the handle.
        Module1.ResetOffsetDirection(this.pPtr);
        System.GC.KeepAlive(this);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        // Explicit disposal calls DestroyNative; otherwise FinalizeNative runs.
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
