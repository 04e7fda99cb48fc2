/*
 * Wraps a native model-observer record in pPtr: reset swaps the observer pointer it holds, and
 * Dispose releases it, with the public overload taking the disposing path and then suppressing
 * finalization.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class ModelObserverHandle12 : IDisposable
{
    unsafe private global::NativeLayouts.Block16Part51* pPtr;


    public unsafe void reset(global::ManagedUI.Interop.OpaqueBlock123* ptr)
    {
        Module1.ResetModelObserverHandle12(this.pPtr, ptr);
        // Keeps this wrapper reachable until the native call returns.
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
