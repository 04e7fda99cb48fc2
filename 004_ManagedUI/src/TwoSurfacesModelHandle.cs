/*
 * Wraps a native pointer whose first slot holds the ISurfaceBlendTwoSurfacesManager interface
 * pointer. GetNativeModel and op_MemberSelection read that slot identically, and reset passes the
 * wrapper to Module1.ResetTwoSurfacesModel. Public Dispose calls Dispose(true), which runs
 * DisposeManagedState, before suppressing finalization.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeInterop;

public sealed unsafe partial class TwoSurfacesModelHandle : IDisposable
{
    private NativeCellKestrel* pPtr;

    public ISurfaceBlendTwoSurfacesManager* GetNativeModel()
    {
        ISurfaceBlendTwoSurfacesManager* model = *(ISurfaceBlendTwoSurfacesManager**)pPtr;
        GC.KeepAlive(this);
        return model;
    }

    public ISurfaceBlendTwoSurfacesManager* op_MemberSelection()
    {
        ISurfaceBlendTwoSurfacesManager* model = *(ISurfaceBlendTwoSurfacesManager**)pPtr;
        GC.KeepAlive(this);
        return model;
    }

    public void reset()
    {
        Module1.ResetTwoSurfacesModel(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    private void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Public Dispose passes true, so ReleaseNativeState runs only when this method is called
        // with false.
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
