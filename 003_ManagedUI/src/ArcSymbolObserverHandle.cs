/*
 * Owns a native observer record for an arc symbol method model. reset hands the record and a new
 * opaque block to Module1. Dispose() destroys the record and suppresses finalization, while
 * Dispose(false) takes the FinalizeNative path instead.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class ArcSymbolObserverHandle : IDisposable
{
    private unsafe NativeLayouts.NativeRecord73* pPtr;

    public unsafe void reset(ManagedUI.Interop.OpaqueBlock011* ptr)
    {
        Module1.ResetArcSymbolMethodObserver(pPtr, ptr);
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
