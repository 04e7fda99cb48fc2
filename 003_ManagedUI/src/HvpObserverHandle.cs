/*
 * Owns a native observer record for an HVP mode model. reset passes the record and a new opaque
 * block to Module1. Dispose(true) runs DestroyNative and the finalizer path runs FinalizeNative.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class HvpObserverHandle : IDisposable
{
    private unsafe NativeLayouts.NativeRecord75* pPtr;

    public unsafe void reset(ManagedUI.Interop.OpaqueBlock013* ptr)
    {
        Module1.ResetHvpModeObserver(pPtr, ptr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DestroyNative();
        }
        else
        {
            FinalizeNative();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
