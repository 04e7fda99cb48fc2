/*
 * Owning wrapper around a native model-observer pointer. reset passes the pointer to
 * Module1.ResetModelObserverPointer, and Dispose runs DestroyHandle when called explicitly or
 * FinalizeHandle otherwise.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeModelObserverHandle : IDisposable
{
    private unsafe NativeInterop.NativeBlock001* pPtr;

    // Methods

    public unsafe void reset()
    {
        Module1.ResetModelObserverPointer(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.DestroyHandle();
        }
        else
        {
            this.FinalizeHandle();
        }
    }

    #region IDisposable Members

    public void Dispose()
    {
        // Explicit disposal takes the DestroyHandle branch and then suppresses finalization.
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    #endregion
}
