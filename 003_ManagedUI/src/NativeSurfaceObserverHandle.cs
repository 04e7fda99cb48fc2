/*
 * Owns the native surface observer block. reset hands that block and a new observer pointer to a
 * native routine. Dispose routes an explicit call to DestroyHandle and any other call to
 * FinalizeHandle.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;

public sealed partial class NativeSurfaceObserverHandle : IDisposable
{
    private unsafe NativeLayouts.Block16Part04* pPtr;

    public unsafe void reset(ManagedUI.Interop.OpaqueBlock076* ptr)
    {
        Module1.ResetNativeSurfaceObserverHandle(pPtr, ptr);
        // NativeModelBase creates this handle in its constructor and disposes it after releasing
        // the manager.
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DestroyHandle();
        }
        else
        {
            FinalizeHandle();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
