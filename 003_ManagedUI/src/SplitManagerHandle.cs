/*
 * Managed holder of a native block whose first pointer-sized word is the split manager interface
 * pointer. GetSplitManager and op_MemberSelection read the same word. Reset and disposal forward
 * to native or release routines, choosing the release path by whether Dispose or a finalizer is
 * the caller.
 */
using ManagedUI.Interop;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;

public sealed partial class SplitManagerHandle : IDisposable {
    private unsafe NativeBlob107* pPtr;

    public unsafe ISurfaceSplitManager* GetSplitManager() {
        // The read dereferences pPtr directly, so pPtr must point to a live block.
        var v = *(ISurfaceSplitManager**) pPtr;
        // KeepAlive after the read stops a finalizer from releasing the block while it is being
        // read.
        GC.KeepAlive(this);
        return v;
    }

    [SpecialName]
    public unsafe ISurfaceSplitManager* op_MemberSelection() {
        var result = *(ISurfaceSplitManager**) pPtr;
        GC.KeepAlive(this);
        return result;
    }

    public unsafe void reset() {
        Module1.ResetSplitManagerHandle(pPtr);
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
        // Finalization is suppressed once the explicit release has run.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
