/*
 * Owns a native record whose first pointer-sized slot holds the ellipse manager pointer.
 * GetNativeModel and the member-access operator both read that slot, reset passes the record to
 * Module1, and Dispose releases it on the disposing path and suppresses finalization.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class EllipseManagerHandle : IDisposable
{
    unsafe private global::NativeLayouts.NativeRecord9* pPtr;

    public unsafe global::IWireframeEllipseManager* GetNativeModel()
    {
        // Dereferences pPtr once, so pPtr must point at a live record when this is called.
        global::IWireframeEllipseManager* __ret = *((global::IWireframeEllipseManager**) pPtr);
        GC.KeepAlive(this);
        return __ret;
    }

    [SpecialName]
    public unsafe global::IWireframeEllipseManager* op_MemberSelection()
    {
        global::IWireframeEllipseManager* __ret = *((global::IWireframeEllipseManager**) pPtr);
        GC.KeepAlive(this);
        return __ret;
    }

    public unsafe void reset()
    {
        Module1.ResetEllipseManagerHandle(this.pPtr);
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
