/*
 * Holds a native pointer in pPtr. reset passes it, together with the caller's pointer, to
 * Module1.ResetEdge. Dispose and the finalizer both go through Dispose(bool), which picks
 * ReleaseOnDispose or ReleaseOnFinalize.
 */
using System;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;

public unsafe sealed partial class NativeEdgeHandle : IDisposable
{
    private NativeLayouts.Block16Part37* pPtr;

    public void reset(ManagedUI.Interop.OpaqueBlock109* ptr)
    {
        Module1.ResetEdge(pPtr, ptr);
        // Keeps this object reachable until the native call returns, so finalization cannot start
        // during the call.
        GC.KeepAlive(this);
    }

    #region Destructor

    [HandleProcessCorruptedStateExceptions]
    ~NativeEdgeHandle()
    {
        Dispose(false);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ReleaseOnDispose();
        }
        else
        {
            ReleaseOnFinalize();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
    #endregion Destructor
}
