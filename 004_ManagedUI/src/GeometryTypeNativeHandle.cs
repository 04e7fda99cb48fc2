/*
 * Owns a pointer to a native block whose first pointer-sized field holds an IEditableGeometryType
 * pointer. GetGeometryType and op_MemberSelection both return that stored pointer, reset hands the
 * block to Module1.ResetGeometryTypeNativeHandle, and Dispose(bool) picks ReleaseManaged when
 * disposing and ReleaseNative otherwise.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class GeometryTypeNativeHandle : IDisposable
{
    public unsafe ISurfacePowerSurfaceManager.IEditableGeometryType* GetGeometryType()
    {
        // pPtr is read as a pointer to a pointer, so it must be non-null; the result is the
        // pointer currently stored in the block, not a copy of the object it points to.
        var tmp = *(ISurfacePowerSurfaceManager.IEditableGeometryType**)pPtr;
        GC.KeepAlive(this);
        return tmp;
    }

    [SpecialName]
    public unsafe ISurfacePowerSurfaceManager.IEditableGeometryType* op_MemberSelection()
    {
        var tmp = *(ISurfacePowerSurfaceManager.IEditableGeometryType**)pPtr;
        GC.KeepAlive(this);
        return tmp;
    }

    public unsafe void reset()
    {
        Module1.ResetGeometryTypeNativeHandle(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
    {
        if (bDisposing)
        {
            ReleaseManaged();
        }
        else
        {
            ReleaseNative();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe NativeInterop.NativeSpanRaven* pPtr;
}
