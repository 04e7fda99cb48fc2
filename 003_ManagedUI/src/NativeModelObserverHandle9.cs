/*
 * Owns the native storage for the model observer used by FromSolidsNativeViewModel. reset forwards
 * a new observer block, together with the current storage, to the native reset. Dispose(true) runs
 * DisposeNative, and Dispose(false) runs FinalizeNative.
 */
using System;

// wrapper for pointer to the native model observer
public sealed partial class NativeModelObserverHandle9: IDisposable
{
#pragma warning disable 0414, 3021
    unsafe private NativeLayouts.NativeRecord1322* pPtr;
#pragma warning restore 0414, 3021

    unsafe public void reset(ManagedUI.Interop.OpaqueBlock070* ptr)
    {
        Module1.ResetNativeModelObserverHandle9(pPtr, ptr);
        // GC.KeepAlive holds the wrapper until the native call returns, so its collection cannot
        // overlap the call.
        System.GC.KeepAlive(this);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DisposeNative();
        }
        else
        {
            FinalizeNative();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
