/*
 * Gives FromSolidsNativeViewModel the ISurfaceFromSolidsManager pointer stored in native memory.
 * GetNativePointer and op_MemberSelection both read the first pointer-sized field of that storage,
 * and reset hands the storage to the native reset. Dispose(true) calls DisposeNative.
 */
using System;

// wrapper for pointer to ISurfaceFromSolidsManager native class
public sealed partial class NativeSurfaceFromSolidsHandle: IDisposable
{
#pragma warning disable 0414, 3021
    unsafe private NativeLayouts.NativeBlob091* pPtr;
#pragma warning restore 0414, 3021
    
    unsafe public ISurfaceFromSolidsManager* GetNativePointer()
    {
        ISurfaceFromSolidsManager* ret = *(ISurfaceFromSolidsManager**)pPtr;
        System.GC.KeepAlive(this);
        return ret;
    }

    [System.Runtime.CompilerServices.SpecialName]
    unsafe public ISurfaceFromSolidsManager* op_MemberSelection()
    {
        // Performs the same read as GetNativePointer under the special member-access name; the two
        // differ only in name.
        ISurfaceFromSolidsManager* ret = *(ISurfaceFromSolidsManager**)pPtr;
        System.GC.KeepAlive(this);
        return ret;
    }

    unsafe public void reset()
    {
        Module1.ResetNativeSurfaceFromSolidsHandle(pPtr);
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
        // KeepAlive after SuppressFinalize keeps the wrapper reachable until both calls are done.
        GC.KeepAlive(this);
    }
}
