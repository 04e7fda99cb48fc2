/*
 * Owns a pointer to a native record and lets managed code use it: op_MemberSelection returns the
 * pointer stored at the start of the record, reset passes the record to
 * Module1.ResetCollectionObserverHandle3, and Dispose calls ReleaseOnDispose or ReleaseOnFinalize
 * depending on its flag.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

public sealed partial class CollectionObserverHandle3 : IDisposable
{
    private unsafe NativeInterop.NativeRecord078* pPtr;

    [SpecialName]
    public unsafe ManagedUI.Interop.NativeBlockSmall54* op_MemberSelection()
    {
        ManagedUI.Interop.NativeBlockSmall54* result = *(ManagedUI.Interop.NativeBlockSmall54**)pPtr;
        // Keeps this handle reachable until the read finishes, so it cannot be collected while
        // pPtr is still in use.
        GC.KeepAlive(this);
        return result;
    }

	public unsafe void reset()
    {
        Module1.ResetCollectionObserverHandle3(pPtr);
        GC.KeepAlive(this);
    }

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
}
