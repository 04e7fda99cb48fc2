using System;

/// <summary>
/// Owns the native pointer to the proxy observer.
/// </summary>
public sealed partial class ProxyObserverHandle : IDisposable
{
    private unsafe NativeInterop.NativeBlock068* pPtr;

    /// <summary>
    /// Releases the native observer the pointer refers to.
    /// </summary>
    public unsafe void reset()
    {
        // Releases the proxy observer the pointer refers to; the wrapper stays until Dispose.
        Module1.ResetProxyObserverPointer(pPtr);
        GC.KeepAlive(this);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        // true destroys the pointer; false, from the finalizer, finalizes it instead.
        if (disposing)
        {
            DestroyPointer();
        }
        else
        {
            FinalizePointer();
        }
    }

    ~ProxyObserverHandle()
    {
        Dispose(false);
    }

    public void Dispose()
    {
        Dispose(true);
        // After explicit disposal the finalizer must not release the pointer again.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
