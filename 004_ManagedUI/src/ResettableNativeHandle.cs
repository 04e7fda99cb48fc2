/*
 * Owns a native record pointer that reset passes to a native release routine, with Dispose(bool)
 * choosing managed or finalizer cleanup.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeInterop;

public sealed partial class ResettableNativeHandle : IDisposable
{
    private unsafe NativeRecord132* pPtr;

    public unsafe void reset()
    {
        Module1.ReleaseNativeRecord(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DisposeResources();
        }
        else
        {
            FinalizeResources();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // Explicit disposal has already run, so the runtime skips the finalizer path.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
