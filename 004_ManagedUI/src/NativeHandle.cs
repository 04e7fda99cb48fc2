/*
 * Holds a pointer to a native block; reset forwards it to a module-level routine, and the Dispose
 * flag picks exactly one of two release paths, managed for true and unmanaged for false.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeHandle : System.IDisposable
{
    private unsafe NativeInterop.NativeBlock007* pPtr;

    public unsafe void reset()
    {
        Module1.ResetNativeHandle(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ReleaseManagedHandle();
            return;
        }
        ReleaseUnmanagedHandle();
    }

    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
