/*
 * Owns a native chamfer model block through pPtr. Reset hands that block a new pointer through
 * Module1. Dispose(true) runs DestroyNative, and the other branch runs FinalizeNative.
 * GC.KeepAlive keeps the handle reachable until each native call returns.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class ChamferModelHandle : IDisposable
{
    private unsafe NativeLayouts.Block16Part34* pPtr;

    public unsafe void reset(ManagedUI.Interop.OpaqueBlock106* ptr)
    {
        Module1.ResetChamferModel(this.pPtr, ptr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.DestroyNative();
        }
        else
        {
            this.FinalizeNative();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
