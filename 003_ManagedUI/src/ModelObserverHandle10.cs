/*
 * Wraps the native model observer that the entities view model creates. Reset passes a new
 * observer pointer into the held block. Disposal picks DestroyNative or FinalizeNative by the
 * disposing flag, and GC.KeepAlive covers each native call.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class ChamferEntitiesObserverHandle : IDisposable
{
    private unsafe NativeLayouts.Block16Part32* pPtr;

    public unsafe void reset(ManagedUI.Interop.OpaqueBlock104* ptr)
    {
        Module1.ResetModelObserver(this.pPtr, ptr);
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
