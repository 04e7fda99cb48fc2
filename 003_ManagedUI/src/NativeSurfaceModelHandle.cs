/*
 * Owns a native block whose first field points to the surface manager. It has the same shape as
 * the geometry handle: two accessors that return that pointer, a native reset, and Dispose routed
 * to DestroyHandle or FinalizeHandle.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;

public sealed partial class NativeSurfaceModelHandle : IDisposable
{
    private unsafe NativeLayouts.NativeBlob097* pPtr;

    public unsafe ISurfaceOverflowUVManager* GetTarget()
    {
        // Read afresh on each call, so after reset callers see whatever the block then holds.
        ISurfaceOverflowUVManager* result = *(ISurfaceOverflowUVManager**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    [SpecialName]
    public unsafe ISurfaceOverflowUVManager* op_MemberSelection()
    {
        ISurfaceOverflowUVManager* result = *(ISurfaceOverflowUVManager**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    public unsafe void reset()
    {
        // NativeModelBase calls this during release, before Dispose destroys the handle.
        Module1.ResetNativeSurfaceModelHandle(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DestroyHandle();
        }
        else
        {
            FinalizeHandle();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
