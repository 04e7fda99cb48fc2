/*
 * Owns the native storage for the observer that NativeAttributesViewModel's constructor obtains.
 * reset passes a new observer block to the native side. Dispose(true) calls DisposeNative, while
 * Dispose(false) calls FinalizeNative.
 */
using System;

// wrapper for pointer to the native attributes observer
public sealed partial class NativeAttributesObserverHandle: IDisposable
{
#pragma warning disable 0414, 3021
    unsafe private NativeLayouts.NativeRecord1312* pPtr;
#pragma warning restore 0414, 3021

    unsafe public void reset(ManagedUI.Interop.OpaqueBlock069* ptr)
    {
        Module1.ResetNativeAttributesObserverHandle(pPtr, ptr);
        // Keeps the wrapper reachable until the native reset has returned.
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
