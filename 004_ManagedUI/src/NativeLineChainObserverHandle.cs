/*
 * Wraps a pointer to a native line-chain observer block. reset passes the pointer to native code,
 * and Dispose runs ReleaseOnDispose when called with true and ReleaseOnFinalize when called with
 * false. The public Dispose then suppresses finalization.
 */
using NativeInterop;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeLineChainObserverHandle : IDisposable
{
    private unsafe NativeBlock1074* pPtr;

    public unsafe void reset()
    {
        Module1.ResetNativeLineChainObserverHandle(this.pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.ReleaseOnDispose();
        }
        else
        {
            this.ReleaseOnFinalize();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
