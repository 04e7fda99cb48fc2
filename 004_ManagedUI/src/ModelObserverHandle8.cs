using System;

/// <summary>
/// Owns the native pointer to the model observer.
/// </summary>
public sealed partial class ModelObserverHandle8 : IDisposable
{
    private unsafe NativeInterop.NativeBlock069* pPtr;

    /// <summary>
    /// Releases the native observer the pointer refers to.
    /// </summary>
    public unsafe void reset()
    {
        // Releases the observed model observer while keeping the wrapper usable for a later
        // Dispose.
        Module1.ResetModelObserverPointer(pPtr);
        GC.KeepAlive(this);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        // Disposal from code destroys the pointer; from the finalizer it only finalizes it.
        if (disposing)
        {
            DestroyPointer();
        }
        else
        {
            FinalizePointer();
        }
    }

    ~ModelObserverHandle8()
    {
        Dispose(false);
    }

    public void Dispose()
    {
        Dispose(true);
        // No finalizer runs after explicit disposal, which keeps the release single.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
