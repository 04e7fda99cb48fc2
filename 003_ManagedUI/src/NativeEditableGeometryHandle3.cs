/*
 * Owns a native block whose first field is a pointer to the editable geometry value, and gives the
 * view model typed access to that pointer. GetTarget and op_MemberSelection return the same
 * pointer. reset passes the block to a native reset routine. Dispose picks DestroyHandle or
 * FinalizeHandle according to the disposing flag.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;

public sealed partial class NativeEditableGeometryHandle3 : IDisposable
{
    private unsafe NativeLayouts.NativeBlob096* pPtr;

    public unsafe ISurfaceOverflowUVManager.IEditableGeometryType* GetTarget()
    {
        // The pointer is read afresh from the start of the block on each call, so after reset
        // callers see whatever the block then holds.
        ISurfaceOverflowUVManager.IEditableGeometryType* result = *(ISurfaceOverflowUVManager.IEditableGeometryType**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    [SpecialName]
    public unsafe ISurfaceOverflowUVManager.IEditableGeometryType* op_MemberSelection()
    {
        ISurfaceOverflowUVManager.IEditableGeometryType* result = *(ISurfaceOverflowUVManager.IEditableGeometryType**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    public unsafe void reset()
    {
        // EditableGeometryModelBase calls this during release, before Dispose destroys the handle.
        Module1.ResetNativeEditableGeometryHandle3(pPtr);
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
        // An explicit Dispose always takes the DestroyHandle path; FinalizeHandle is chosen only
        // when disposing is false.
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
