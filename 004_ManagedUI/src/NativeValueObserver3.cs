/*
 * Disposable wrapper around a native observer record that exposes the pointer stored at its start
 * and a reset through Module1. EditableValueViewModelBase3 reads that pointer to detach the
 * observer, then resets and later disposes the wrapper.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeValueObserver3 : IDisposable
{
    #region StdCollectionObserver
    private unsafe NativeInterop.NativeRecord085* pPtr;

    [SpecialName]
    public unsafe ManagedUI.Interop.NativeBlockSmall61* op_MemberSelection()
    {
        // Reads the first pointer-sized field of the native record as a NativeBlockSmall61
        // pointer, so pPtr must point at a live record.
        var result01 = *(ManagedUI.Interop.NativeBlockSmall61**)pPtr;
        GC.KeepAlive(this);
        return result01;
    }

    public unsafe void reset()
    {
        // KeepAlive after the native reset keeps the wrapper from being collected while that call
        // is still using pPtr.
        Module1.ResetValueObserver(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DisposeManaged();
        }
        else
        {
            DestroyNative();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
    #endregion
}
