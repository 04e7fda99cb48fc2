/*
 * Managed wrapper around a native witness-visible observer pointer. reset passes pPtr to Module1,
 * Dispose(true) calls OnDispose, and finalization calls OnFinalize.
 */
using System;
using System.Runtime.InteropServices;

public sealed partial class NativeWitnessVisibleObserver : IDisposable
{
    public unsafe void reset()
    {
        Module1.ResetNativeWitnessVisibleObserver(pPtr);
        GC.KeepAlive(this);
    }

    private unsafe global::NativeInterop.NativeRecord129* pPtr;

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {

        if (disposing)
        {
            OnDispose();
        }
        else
        {
            OnFinalize();
        }
    }

    /// <summary>
    /// After Dispose(true), SuppressFinalize stops the finalizer from reaching OnFinalize.
    /// </summary>
    public void Dispose()
    {
        this.Dispose(true);
        System.GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
