/*
 * Wraps a pointer to a native record whose first field holds a NativeBlockSmall10 pointer:
 * op_MemberSelection reads that field, reset clears it through Module1, and Dispose picks a
 * managed or a native release path depending on whether it runs explicitly or from the finalizer.
 */
using System;
using System.Runtime.ExceptionServices;

unsafe public sealed partial class CollectionObserverHandle4 : IDisposable
{
    private NativeInterop.NativeRecord034* pPtr;

    public ManagedUI.Interop.NativeBlockSmall10* op_MemberSelection()
    {
        return *(ManagedUI.Interop.NativeBlockSmall10**)pPtr;
    }

    public void reset()
    {
        Module1.ResetCollectionObserverHandle4(pPtr);
        // Keeps this handle reachable until the native reset returns, so the finalizer cannot
        // release pPtr while the call is still using it.
        GC.KeepAlive(this);
    }

    ~CollectionObserverHandle4()
    {
        Dispose(false);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            ReleaseCollectionManaged();
        }
        else
        {
            ReleaseCollectionNative();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
