/*
 * Owns a native value holder. op_MemberSelection dereferences it to return the stored pointer, and
 * reset passes it to Module1.ResetValueHolder. Disposal calls ReleaseDisposing from Dispose() or
 * ReleaseFinalizing from the finalizer.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;
using NativeInterop;

public sealed partial class NativeValueHandle : IDisposable
{
    private unsafe NativeRecord056* pPtr;

    public unsafe NativeBlockSmall32* op_MemberSelection()
    {
        // EditableValueViewModel2 reads this pointer to detach an observer, so it has to be called
        // before reset on the same handle.
        NativeBlockSmall32* value = *(NativeBlockSmall32**)pPtr;
        GC.KeepAlive(this);
        return value;
    }

    public unsafe void reset()
    {
        Module1.ResetValueHolder(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ReleaseDisposing();
        }
        else
        {
            ReleaseFinalizing();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    ~NativeValueHandle()
    {
        Dispose(false);
    }
}
