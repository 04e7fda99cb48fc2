/*
 * Wraps a native record pointer whose first 64-bit slot holds a horizontal value-observer pointer.
 * op_MemberSelection returns that slot and reset passes the record to the native release call, and
 * the view-model base calls them in that order.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using ManagedUI.Interop;
using NativeInterop;

public sealed partial class HorizontalValueObserver : IDisposable
{
    private unsafe NativeRecord032* pPtr;

    [SpecialName]
    public unsafe NativeBlockSmall08* op_MemberSelection()
    {
        // Reads the first eight bytes at pPtr as an address, so pPtr must be non-null and point at
        // a live record; KeepAlive keeps this wrapper reachable until the read is done.
        NativeBlockSmall08* result = (NativeBlockSmall08*)*(long*)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    public unsafe void reset()
    {
        Module1.ReleaseHorizontalValueObserver(pPtr);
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
            DisposeNative();
        }
    }

    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
