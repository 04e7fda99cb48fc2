/*
 * Owns a native record pointer that can be reset through Module1, and releases it through a
 * managed or a native routine depending on whether it is disposed explicitly or finalized.
 */
using System;
using System.Runtime.ExceptionServices;

unsafe public sealed partial class ValueObserverHandle5 : IDisposable
{
    private NativeInterop.NativeRecord113* pPtr;

    public void reset()
    {
        Module1.ResetValueObserverHandle5(pPtr);
        GC.KeepAlive(this);
    }

    ~ValueObserverHandle5()
    {
        Dispose(false);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        // Explicit disposal uses the managed release. The finalizer uses only the native one.
        if (disposing)
        {
            ReleaseObserverManaged();
        }
        else
        {
            ReleaseObserverNative();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
