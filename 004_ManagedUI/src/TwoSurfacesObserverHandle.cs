/*
 * Holds the native observer pointer of the two-surfaces manager. reset forwards it to
 * Module1.ResetTwoSurfacesObserver, public Dispose takes the DisposeManagedState path and then
 * suppresses finalization, and GC.KeepAlive holds the handle until each call completes.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeInterop;

public sealed unsafe partial class TwoSurfacesObserverHandle : IDisposable
{
    private NativeBlock0192* pPtr;

    public void reset()
    {
        Module1.ResetTwoSurfacesObserver(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    private void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
            DisposeManagedState();
        else
            ReleaseNativeState();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
