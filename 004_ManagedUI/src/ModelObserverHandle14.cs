/*
 * Holds a pointer to a native observer block and passes it to Module1.ResetModelObserverHandle14
 * on reset. Dispose(true) routes to OnDispose and Dispose(false) to OnFinalize, and Dispose() also
 * suppresses finalization.
 */
using System;
using System.Runtime.ExceptionServices;

public sealed partial class ModelObserverHandle14 : IDisposable
{
    unsafe NativeInterop.NativeBlock0563* pPtr;

    public unsafe void reset()
    {
        Module1.ResetModelObserverHandle14(pPtr);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            OnDispose();
        }
        else
        {
            OnFinalize();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
