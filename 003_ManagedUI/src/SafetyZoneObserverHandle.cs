/*
 * Owns a native safety-zone observer record. reset passes a new observer block to native code.
 * Disposal calls ReleaseOnDispose when explicit and ReleaseOnFinalize otherwise, with GC.KeepAlive
 * holding the handle reachable until each call returns.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class SafetyZoneObserverHandle : IDisposable
{
    private unsafe NativeLayouts.NativeRecord98* pPtr;

    public unsafe void reset(ManagedUI.Interop.OpaqueBlock036* ptr)
    {
        Module1.ResetSafetyZoneObserverHandle(pPtr, ptr);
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
