/*
 * Owns a pointer to a native model-observer block. reset passes a new block to
 * NativeMethods.ResetModelObserver. Dispose(true) goes to OnDispose, and Dispose(false) goes to
 * OnFinalize.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed unsafe partial class ModelObserverHandle8 : IDisposable
{
    private NativeLayouts.Block16Part22* pPtr;

    public void reset(ManagedUI.Interop.OpaqueBlock094* ptr)
    {
        // The current block and the replacement are both handed to the native call.
        NativeMethods.ResetModelObserver(pPtr, ptr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            OnDispose();
        }
        else
        {
            OnFinalize();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
