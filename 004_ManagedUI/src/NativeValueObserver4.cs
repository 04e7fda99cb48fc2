/*
 * Holds a pointer to a native observer record, exposes the pointer stored at its start, and resets
 * or releases it through Module1.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeValueObserver4 : IDisposable
{
    private unsafe NativeInterop.NativeRecord079* pPtr;

    [SpecialName]
    public unsafe ManagedUI.Interop.NativeBlockSmall55* op_MemberSelection()
    {
        // Treats pPtr as a pointer to a pointer and returns the pointer stored at that address.
        ManagedUI.Interop.NativeBlockSmall55* result = *(ManagedUI.Interop.NativeBlockSmall55**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    public unsafe void reset()
    {
        Module1.ResetNativeValueObserver4(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // The disposing path runs managed cleanup; the finalizer path releases native resources
        // instead.
        if (disposing)
        {
            DisposeManagedResources();
        }
        else
        {
            ReleaseNativeResources();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
