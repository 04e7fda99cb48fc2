/*
 * Owns a native geometry observer block. reset hands that block and a new observer pointer to a
 * native routine. Dispose routes an explicit call to DestroyHandle and any other call to
 * FinalizeHandle.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;

public sealed partial class NativeGeometryObserverHandle : IDisposable
{
    private unsafe NativeLayouts.Block16Part03* pPtr;

    public unsafe void reset(ManagedUI.Interop.OpaqueBlock075* ptr)
    {
        Module1.ResetNativeGeometryObserverHandle(pPtr, ptr);
        // KeepAlive keeps this handle reachable until the native call has returned.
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
