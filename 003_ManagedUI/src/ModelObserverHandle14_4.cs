/*
 * Wraps a native observer pointer held in pPtr. reset hands it and a new block to
 * Module1.ResetEndpointsObserver, and Dispose releases or finalizes it depending on how it is
 * called.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

public sealed partial class ModelObserverHandle14: IDisposable
{
    private unsafe Block16Part56 * pPtr;
    public unsafe void reset(OpaqueBlock128 * ptr)
    {
        Module1.ResetEndpointsObserver(pPtr, ptr);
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
