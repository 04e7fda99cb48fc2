/*
 * Owns a pointer to a native block whose first slot holds the trim-to-surfaces manager pointer.
 * GetHandle and op_MemberSelection read that slot, and reset hands the block to
 * Module1.ResetSurfacesManager.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed unsafe partial class SurfacesManagerHandle : IDisposable
{
    private NativeLayouts.NativeBlob115* pPtr;

    public ISurfaceTrimToSurfacesManager* GetHandle()
    {
        // Reads the block's first pointer-sized field, so the manager pointer must stay at offset
        // zero of the block layout.
        ISurfaceTrimToSurfacesManager* result = *(ISurfaceTrimToSurfacesManager**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    [SpecialName]
    public ISurfaceTrimToSurfacesManager* op_MemberSelection()
    {
        // Same read as GetHandle.
        ISurfaceTrimToSurfacesManager* result = *(ISurfaceTrimToSurfacesManager**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    public void reset()
    {
        Module1.ResetSurfacesManager(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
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

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
