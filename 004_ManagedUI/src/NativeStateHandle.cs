/*
 * Owns a native state holder. reset passes it to Module1.ResetStateHolder, Dispose() calls
 * ReleaseDisposing and suppresses finalization, and the finalizer calls ReleaseFinalizing when
 * Dispose() was never called.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeInterop;

public sealed partial class NativeStateHandle : IDisposable
{
    private unsafe NativeBlock0162* pPtr;

    public unsafe void reset()
    {
        Module1.ResetStateHolder(pPtr);
        // KeepAlive keeps the handle reachable, so its finalizer cannot run while the native reset
        // is using pPtr.
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ReleaseDisposing();
        }
        else
        {
            ReleaseFinalizing();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    ~NativeStateHandle()
    {
        Dispose(false);
    }
}
