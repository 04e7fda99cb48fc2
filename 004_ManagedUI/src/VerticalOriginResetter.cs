/*
 * Holds a native record pointer for the vertical model observer and offers only release through
 * reset plus standard disposal.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using NativeInterop;

public sealed partial class VerticalOriginResetter : IDisposable
{
    private unsafe NativeRecord116* pPtr;

    public unsafe void reset()
    {
        // The raw record pointer goes to the native release call; KeepAlive keeps this wrapper
        // reachable until that call returns.
        Module1.ReleaseVerticalModelObserver(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DisposeManaged();
        }
        else
        {
            DisposeNative();
        }
    }

    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
