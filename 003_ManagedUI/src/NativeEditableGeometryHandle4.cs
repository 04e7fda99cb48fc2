/*
 * Owns a native record whose first pointer-sized slot holds the editable geometry pointer. Both
 * accessors read that slot, reset passes the record to Module1, and Dispose releases the record on
 * the disposing path and then suppresses finalization.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeEditableGeometryHandle4 : IDisposable
{
    unsafe private global::NativeLayouts.NativeRecord8* pPtr;

    public unsafe global::IWireframeEllipseManager.IEditableGeometryType* GetEditableGeometry()
    {
        // pPtr is read as a pointer to a pointer, so the result is whatever the first slot holds
        // at this moment.
        global::IWireframeEllipseManager.IEditableGeometryType* __ret = *((global::IWireframeEllipseManager.IEditableGeometryType**) pPtr);
        GC.KeepAlive(this);
        return __ret;
    }

    [SpecialName]
    public unsafe global::IWireframeEllipseManager.IEditableGeometryType* op_MemberSelection()
    {
        global::IWireframeEllipseManager.IEditableGeometryType* __ret = *((global::IWireframeEllipseManager.IEditableGeometryType**) pPtr);
        GC.KeepAlive(this);
        return __ret;
    }

    public unsafe void reset()
    {
        Module1.ResetNativeEditableGeometryHandle4(this.pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ReleaseOnDispose();
        }
        else
        {
            ReleaseOnFinalize();
        }
    }
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
