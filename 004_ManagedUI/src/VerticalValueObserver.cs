/*
 * Wraps a native record pointer whose first 64-bit slot holds a vertical value-observer pointer.
 * op_MemberSelection returns the slot for detaching, and reset then passes the record to the
 * native release call.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using ManagedUI.Interop;
using NativeInterop;

public sealed partial class VerticalValueObserver : IDisposable
{
    private unsafe NativeRecord037* pPtr;

    [SpecialName]
    public unsafe NativeBlockSmall13* op_MemberSelection()
    {
        // Reads the first eight bytes at pPtr as an address, so pPtr must be non-null and point at
        // a live record.
        NativeBlockSmall13* result = (NativeBlockSmall13*)*(long*)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    public unsafe void reset()
    {
        Module1.ReleaseVerticalValueObserver(pPtr);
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
