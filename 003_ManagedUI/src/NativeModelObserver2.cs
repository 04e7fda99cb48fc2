/*
 * Owns the native record for a model observer: reset passes it with a new va pointer to
 * Module1.ResetNativeModelObserver2, and Dispose releases it through ReleaseOnDispose, or
 * ReleaseOnFinalize when called with false.
 */
using System;
using System.Runtime.ExceptionServices;

public sealed partial class NativeModelObserver2 : IDisposable
{
    private unsafe NativeLayouts.NativeRecord57* pPtr;

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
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

    public unsafe void reset(ManagedUI.Interop.va* ptr)
    {
        Module1.ResetNativeModelObserver2(this.pPtr, ptr);
        GC.KeepAlive(this);
    }
}
