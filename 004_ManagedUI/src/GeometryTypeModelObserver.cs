/*
 * Wraps a pointer to a native block behind IDisposable: reset passes the pointer to
 * Module1.ResetGeometryTypeModelObserver, and Dispose(bool) chooses between ReleaseManaged and
 * ReleaseNative.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class GeometryTypeModelObserver : IDisposable
{
    public unsafe void reset()
    {
        Module1.ResetGeometryTypeModelObserver(pPtr);
        // Keeps this object reachable until the native call has returned, so it cannot be
        // collected while pPtr is still being passed.
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
    {
        // Exactly one release method runs per call: true takes ReleaseManaged alone, false takes
        // ReleaseNative alone.
        if (bDisposing)
        {
            ReleaseManaged();
        }
        else
        {
            ReleaseNative();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe NativeInterop.NativeBlock0522* pPtr;
}
