public sealed partial class DraftingSmartDimensionsHandle : System.IDisposable
{
    /// <summary>
    /// Native block whose first pointer-sized slot holds the manager pointer that GetHandle and
    /// op_MemberSelection read.
    /// </summary>
    private unsafe NativeInterop.OpaqueBlock55* pPtr;

    public unsafe IDraftingSmartDimensionsManager* GetHandle()
    {
        // Reads the first slot of the block as an IDraftingSmartDimensionsManager pointer.
        IDraftingSmartDimensionsManager* t = *((IDraftingSmartDimensionsManager**)this.pPtr);
        // Keeps this handle reachable until the read has finished, so it cannot be collected while
        // pPtr is still in use.
        global::System.GC.KeepAlive(this);
        return t;
    }
    
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    public unsafe IDraftingSmartDimensionsManager* op_MemberSelection()
    {
        // Same read as GetHandle, so both return the same pointer.
        IDraftingSmartDimensionsManager* t = *((IDraftingSmartDimensionsManager**)this.pPtr);
        global::System.GC.KeepAlive(this);
        return t;
    }
    
    public unsafe void reset()
    {
        Module1.ResetOpaqueBlock55(this.pPtr);
        global::System.GC.KeepAlive(this);
    }
    
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        // Dispose() passes true and takes the ReleaseHandle path; false takes FinalizeHandle.
        if(disposing)
        {
            this.ReleaseHandle();
        }
        else
        {
            this.FinalizeHandle();
        }
    }
    
    public void Dispose()
    {
        this.Dispose(true);
        // The finalizer is no longer needed once the handle has been released explicitly.
        global::System.GC.SuppressFinalize(this);
        global::System.GC.KeepAlive(this);
    }

}
