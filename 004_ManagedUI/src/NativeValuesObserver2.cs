using System;

/// <summary>
/// Owns the native pointer to a values observer.
/// </summary>
public sealed partial class NativeValuesObserver2 : IDisposable
{
    private unsafe NativeInterop.NativeRecord082* pPtr;

    /// <summary>
    /// Gets the native observer the pointer refers to.
    /// </summary>
    public unsafe ManagedUI.Interop.NativeBlockSmall58* op_MemberSelection()
    {
        // pPtr points at a slot holding the native observer address; this dereference reads that
        // address, and a null pPtr would fault.
        var observer = *(ManagedUI.Interop.NativeBlockSmall58**)pPtr;
        // Keeps the wrapper alive until the read finishes, so the finalizer cannot free pPtr
        // during the call.
        GC.KeepAlive(this);
        return observer;
    }

    /// <summary>
    /// Releases the native observer the pointer refers to.
    /// </summary>
    public unsafe void reset()
    {
        // Releases the pointee but not the wrapper; Dispose frees the pointer itself.
        Module1.ResetValuesObserverPointer(pPtr);
        GC.KeepAlive(this);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        // Explicit disposal destroys the pointer, while the finalizer path only finalizes it.
        if (disposing)
        {
            DestroyPointer();
        }
        else
        {
            FinalizePointer();
        }
    }

    ~NativeValuesObserver2()
    {
        Dispose(false);
    }

    public void Dispose()
    {
        Dispose(true);
        // Disposal already freed the pointer, so the finalizer must not run again on it.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
