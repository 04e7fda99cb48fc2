/*
 * Managed owner of a native observer record. reset passes that record and a new target to native
 * code, and Dispose routes to OnDispose or OnFinalize depending on the disposing flag.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

public sealed partial class ModelObserverHandle20 : IDisposable {
    private unsafe NativeLayouts.NativeRecord121* pPtr;

    public unsafe void reset(ManagedUI.Interop.OpaqueBlock059* ptr) {
        Module1.ResetModelObserver(this.pPtr, ptr);
        // Keeps this object from being collected while native code is still using pPtr.
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        if (disposing) {
            this.OnDispose();
        } else {
            this.OnFinalize();
        }
    }

    public void Dispose() {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
