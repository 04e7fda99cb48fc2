/*
 * Owns a pointer to a native observer block. reset hands it to Module1.ResetCurveManagerObserver,
 * and Dispose(bool) calls ReleaseNative when disposing and FinalizeNative otherwise.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeObserverHandle6 : IDisposable
{
    private unsafe NativeInterop.NativeBlock0962* pPtr;

    public unsafe void reset()
    {
        Module1.ResetCurveManagerObserver(this.pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.ReleaseNative();
        }
        else
        {
            this.FinalizeNative();
        }
    }

    /// <summary>
    /// Passes true, then suppresses finalization so the runtime skips this object's finalizer.
    /// </summary>
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
