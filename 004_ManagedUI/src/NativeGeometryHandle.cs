/*
 * Owns a native holder that stores a pointer to an editable geometry interface. GetGeometry and
 * op_MemberSelection both read that stored pointer, and reset passes the holder to
 * Module1.ResetGeometryHolder. Disposal calls ReleaseDisposing from Dispose() or ReleaseFinalizing
 * from the finalizer.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeInterop;

public sealed partial class NativeGeometryHandle : IDisposable
{
    private unsafe NativeCellHarbor* pPtr;

    public unsafe ISurfaceBlendThreeSurfacesManager.IEditableGeometryType* GetGeometry()
    {
        // pPtr is read as the address of the stored interface pointer, so one dereference yields
        // the geometry pointer.
        ISurfaceBlendThreeSurfacesManager.IEditableGeometryType* geometry = *(ISurfaceBlendThreeSurfacesManager.IEditableGeometryType**)pPtr;
        GC.KeepAlive(this);
        return geometry;
    }

    public unsafe ISurfaceBlendThreeSurfacesManager.IEditableGeometryType* op_MemberSelection()
    {
        ISurfaceBlendThreeSurfacesManager.IEditableGeometryType* geometry = *(ISurfaceBlendThreeSurfacesManager.IEditableGeometryType**)pPtr;
        GC.KeepAlive(this);
        return geometry;
    }

    public unsafe void reset()
    {
        Module1.ResetGeometryHolder(pPtr);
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

    /// <summary>
    /// Runs only if Dispose() was never called, since Dispose() suppresses finalization.
    /// </summary>
    ~NativeGeometryHandle()
    {
        Dispose(false);
    }
}
