/*
 * Managed owner of a native model pointer. Reset passes the held pointer and a new target to a
 * native routine. Disposal calls ReleaseOnDispose for an explicit Dispose and ReleaseOnFinalize
 * otherwise.
 */
using ManagedUI.Interop;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;

public sealed partial class ModelHandle : IDisposable {
    private unsafe Block16Part14* pPtr;

    public unsafe void reset(OpaqueBlock086* ptr) {
        Module1.ResetModelHandle(pPtr, ptr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        if (disposing)
            ReleaseOnDispose();
        else
            ReleaseOnFinalize();
    }

    public void Dispose() {
        Dispose(true);
        // Finalization is suppressed because the release has already happened on the explicit
        // path.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
