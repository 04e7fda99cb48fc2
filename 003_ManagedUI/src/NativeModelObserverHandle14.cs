/*
 * Owns a native block for a model observer: reset passes the block and a new OpaqueBlock029
 * pointer to Module1, and Dispose releases the block by one of two paths chosen by its flag.
 */
using System;

public sealed partial class NativeModelObserverHandle14 : global::System.IDisposable {
    
    private unsafe global::NativeLayouts.NativeRecord91* pPtr;
    
    public unsafe void reset(global::ManagedUI.Interop.OpaqueBlock029* ptr) {
        global::Module1.ResetNativeModelObserverHandle14(this.pPtr, ptr);
        GC.KeepAlive(this);
    }
    
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
        // Explicit disposal uses ReleaseOnDispose; a false flag uses ReleaseOnFinalize.
        if (disposing) {
            this.ReleaseOnDispose();
        }
        else {
            this.ReleaseOnFinalize();
        }
    }
    
    public void Dispose() {
        this.Dispose(true);
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
}
