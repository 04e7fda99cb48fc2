/*
 * Owns a native observer record through a pointer. reset passes a new observer block to native
 * code. Disposal calls ReleaseOnDispose on the explicit path and ReleaseOnFinalize otherwise, with
 * GC.KeepAlive keeping the handle reachable across each native call.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class ModelObserverHandle : IDisposable
{
    private unsafe NativeLayouts.NativeRecord97* pPtr;

    public unsafe void reset(ManagedUI.Interop.OpaqueBlock035* ptr)
    {
        Module1.ResetModelObserverHandle(pPtr, ptr);
        GC.KeepAlive(this);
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
}
