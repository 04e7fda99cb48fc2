/*
 * Wraps a native pointer for managed callers: reset passes it to Module1.ResetChainObserver,
 * Dispose(true) goes through DestroyPointer, and Dispose(false) goes through FinalizePointer
 * instead.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;

public sealed partial class ChainHandle : IDisposable
{
    private unsafe NativeInterop.NativeBlock085* pPtr;

    public unsafe void reset()
    {
        Module1.ResetChainObserver(pPtr);
        // Keeps this handle reachable until the native reset has returned.
        GC.KeepAlive(this);
    }

    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
           DestroyPointer();
        }
        else
        {
            FinalizePointer();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
