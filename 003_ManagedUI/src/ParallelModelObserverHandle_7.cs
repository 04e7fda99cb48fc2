/*
 * Wraps a native parallel-model observer pointer. reset passes it, with a new block, to
 * NativeMethods.ResetParallelObserver, and Dispose releases it explicitly or finalizes it.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

public sealed partial class ParallelModelObserverHandle: IDisposable
{
    private unsafe Block16Part65 * pPtr;
    public unsafe void reset(ParallelObserverBlock * ptr)
    {
        NativeMethods.ResetParallelObserver(pPtr, ptr);
        // Keeps this handle reachable until the native call that uses pPtr has returned.
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ReleaseNativePointer();
        }
        else
        {
            FinalizeNativePointer();
        }
    }
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
