/*
 * Wraps native storage whose first pointer-sized field is the editable attributes-method pointer.
 * Both accessors read that field on every call, and reset hands the storage to a native reset.
 * Dispose calls DisposeNative when disposing and FinalizeNative otherwise.
 */
using System;

// wrapper for pointer to ISurfaceFromSolidsManager.IEditableAttributesMethod native class
public sealed partial class NativeEditableAttributesHandle: IDisposable
{
#pragma warning disable 0414, 3021
    unsafe private NativeLayouts.NativeBlob090* pPtr;
#pragma warning restore 0414, 3021
    
    unsafe public ISurfaceFromSolidsManager.IEditableAttributesMethod* GetNativePointer()
    {
        // pPtr is read as a pointer to a pointer, so the result is whatever pointer the storage
        // holds now, not a copy taken at construction.
        ISurfaceFromSolidsManager.IEditableAttributesMethod* ret = *(ISurfaceFromSolidsManager.IEditableAttributesMethod**)pPtr;
        System.GC.KeepAlive(this);
        return ret;
    }

    [System.Runtime.CompilerServices.SpecialName]
    unsafe public ISurfaceFromSolidsManager.IEditableAttributesMethod* op_MemberSelection()
    {
        ISurfaceFromSolidsManager.IEditableAttributesMethod* ret = *(ISurfaceFromSolidsManager.IEditableAttributesMethod**)pPtr;
        System.GC.KeepAlive(this);
        return ret;
    }

    unsafe public void reset()
    {
        Module1.ResetNativeEditableAttributesHandle(pPtr);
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
