/*
 * Two sealed handle classes hold native blocks for the editable geometry type view model.
 * EditableGeometryTypeHandle2 reads the interface pointer kept in the first pointer-sized slot of
 * its block. EditableGeometryObserverHandle3 holds the registration that reports changes in the
 * model. Both hand their reset work to Module1. Both choose ReleaseOnDispose or ReleaseOnFinalize
 * from the disposing flag.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.ExceptionServices;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
public sealed partial class EditableGeometryTypeHandle2 : IDisposable
{
    /// <summary>
    /// Native block owned by this handle; its first slot holds the interface pointer returned by
    /// GetNative.
    /// </summary>
    private unsafe NativeLayouts.NativeBlob075* pPtr;

    public unsafe ISurfaceFenceManager.IEditableGeometryType* GetNative()
    {
        // Casts the block to a pointer-to-pointer and dereferences it, which reads the first slot
        // as the interface pointer.
        ISurfaceFenceManager.IEditableGeometryType* returnValue = *(ISurfaceFenceManager.IEditableGeometryType**)pPtr;
        // Keeps the handle reachable until the read is done, so its native block cannot be
        // released partway through the read.
        GC.KeepAlive(this);
        return returnValue;
    }

    [SpecialName]
    public unsafe ISurfaceFenceManager.IEditableGeometryType* op_MemberSelection()
    {
        // Reads the same slot as GetNative and returns the same pointer.
        ISurfaceFenceManager.IEditableGeometryType* returnValue = *(ISurfaceFenceManager.IEditableGeometryType**)pPtr;
        GC.KeepAlive(this);
        return returnValue;
    }

    public unsafe void reset()
    {
       Module1.ResetEditableGeometryTypeHandle2(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // A true flag means Dispose() was called explicitly; false routes to ReleaseOnFinalize
        // instead.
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
        // The block was already released above, so a later finalization pass has nothing to do.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
public sealed partial class EditableGeometryObserverHandle3 : IDisposable
{
    private unsafe NativeLayouts.NativeRecord116* pPtr;

    public unsafe void reset(ManagedUI.Interop.OpaqueBlock054* ptr)
    {
        // Passes the new registration block to Module1 together with this handle's own block.
        Module1.ResetEditableGeometryObserverHandle3(pPtr, ptr);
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
