/*
 * Holds a native observer pointer that reset passes to Module1.ResetEditableGeometryObserver.
 * Dispose(true) runs DisposeManagedState, the false path runs ReleaseNativeState, and GC.KeepAlive
 * keeps the handle reachable until each native call returns.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeInterop;

public sealed unsafe partial class EditableGeometryObserverHandle : IDisposable
{
    private NativeBlock0182* pPtr;

    public void reset()
    {
        Module1.ResetEditableGeometryObserver(pPtr);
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
