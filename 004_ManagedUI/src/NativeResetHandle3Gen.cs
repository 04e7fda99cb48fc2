public sealed partial class NativeResetHandle3 : System.IDisposable
{    
    /// <summary>
    /// Native record passed to Module1.ResetNativeRecord130 by reset.
    /// </summary>
    private unsafe NativeInterop.NativeRecord130* pPtr;

    public unsafe void reset()
    {
        Module1.ResetNativeRecord130(this.pPtr);
        global::System.GC.KeepAlive(this);
    }
    
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        // Dispose() passes true, which chooses ReleaseHandle; false chooses FinalizeHandle.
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
        // The finalizer is suppressed after explicit release because it is no longer needed.
        global::System.GC.SuppressFinalize(this);
        global::System.GC.KeepAlive(this);
    }
}
