/*
 * Disposable wrapper around a native pointer, with reset and the managed or native teardown handed
 * to helper routines.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeResetHandle2 : IDisposable
{
    #region NativeHandle
    private unsafe NativeInterop.NativeBlock084* pPtr;

    public unsafe void reset()
    {
        // Passes the stored pointer to Module1.ResetNativeHandle; KeepAlive keeps the wrapper
        // reachable until that native call returns.
        Module1.ResetNativeHandle(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Dispose(true) takes the managed path, while Dispose(false) calls DestroyNative instead.
        if (disposing)
        {
            DisposeManaged();
        }
        else
        {
            DestroyNative();
        }
    }
    #endregion

    #region IDisposable
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
    #endregion
}
