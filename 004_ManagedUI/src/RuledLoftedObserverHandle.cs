/*
 * Holds a pointer to a native observer block and passes it to
 * Module1.ResetRuledLoftedObserverHandle on reset. Dispose(true) routes to OnDispose and
 * Dispose(false) to OnFinalize, and Dispose() also suppresses finalization.
 */
using System;
using System.Runtime.ExceptionServices;

public sealed partial class RuledLoftedObserverHandle : IDisposable
{
    unsafe NativeInterop.NativeBlock0603* pPtr;

    public unsafe void reset()
    {
        Module1.ResetRuledLoftedObserverHandle(pPtr);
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
