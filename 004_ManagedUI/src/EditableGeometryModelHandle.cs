/*
 * Wraps a native pointer whose first pointer-sized slot holds the editable-geometry interface
 * pointer. GetNativeModel and op_MemberSelection both read that slot and return the same value,
 * and reset hands the pointer to Module1.ResetEditableGeometryModel. Public Dispose runs the
 * DisposeManagedState path and then suppresses finalization.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeInterop;

public sealed unsafe partial class EditableGeometryModelHandle : IDisposable
{
    private NativeCellJuniper* pPtr;

    public ISurfaceBlendTwoSurfacesManager.IEditableGeometryType* GetNativeModel()
    {
        // pPtr is read as a pointer to a pointer, so the result is whatever interface pointer is
        // stored at its start.
        ISurfaceBlendTwoSurfacesManager.IEditableGeometryType* model = *(ISurfaceBlendTwoSurfacesManager.IEditableGeometryType**)pPtr;
        GC.KeepAlive(this);
        return model;
    }

    public ISurfaceBlendTwoSurfacesManager.IEditableGeometryType* op_MemberSelection()
    {
        ISurfaceBlendTwoSurfacesManager.IEditableGeometryType* model = *(ISurfaceBlendTwoSurfacesManager.IEditableGeometryType**)pPtr;
        GC.KeepAlive(this);
        return model;
    }

    public void reset()
    {
        Module1.ResetEditableGeometryModel(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    private void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
            DisposeManagedState();
        else
            ReleaseNativeState();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
