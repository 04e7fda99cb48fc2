/*
 * Owns a pointer to a native observer block; reset hands it to a module routine, Dispose(true)
 * runs only the managed release, Dispose(false) runs only the unmanaged one, and the public
 * Dispose also suppresses finalization.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class ModelObserverHandle2 : System.IDisposable
{
    private unsafe NativeInterop.NativeBlock008* pPtr;

    public unsafe void reset()
    {
        Module1.ResetModelObserverHandle2(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ReleaseManagedObserver();
            return;
        }
        ReleaseUnmanagedObserver();
    }

    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
