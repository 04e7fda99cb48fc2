/*
 * Owns a native resource pointer. reset passes it to Module1.ResetResource, and Dispose calls
 * OnDispose when invoked explicitly and OnFinalize otherwise, suppressing finalization after the
 * explicit path.
 */
using ManagedUI.Interop;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public unsafe sealed partial class NativeResourceHandle : IDisposable
{
    private NativeInterop.NativeBlock1114* pPtr;

    // Public
    #region Public

    public void reset()
    {
        Module1.ResetResource(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.OnDispose();
        }
        else
        {
            this.OnFinalize();
        }
    }

    public void Dispose()
    {
        // Explicit disposal goes through Dispose(true) before the finalizer is suppressed.
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
    #endregion
}
