/*
 * Wraps a raw native pointer in a disposable handle: reset passes the pointer to a native reset
 * call, and Dispose routes to DestroyPointer, or to FinalizePointer when disposing is false.
 * GC.KeepAlive keeps the handle reachable until each native call returns.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeInterop;

public sealed partial class PushPullStateHandle : IDisposable
{
    private unsafe NativeBlock003* pPtr;

    public unsafe void reset()
    {
        Module1.ResetPushPullState(pPtr);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// disposing true destroys the pointer. disposing false takes the finalize path instead.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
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
