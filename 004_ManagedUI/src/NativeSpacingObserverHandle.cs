/*
 * Owns a pointer to a native spacing-method observer block. reset passes it to
 * Module1.ResetSpacingMethodObserver, and Dispose(bool) calls ReleaseNative when disposing and
 * FinalizeNative otherwise.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeSpacingObserverHandle : IDisposable
{
    private unsafe NativeInterop.NativeBlock0952* pPtr;

    public unsafe void reset()
    {
        Module1.ResetSpacingMethodObserver(this.pPtr);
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
    /// Disposes with true, then suppresses finalization so the finalizer is not run as well.
    /// </summary>
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
