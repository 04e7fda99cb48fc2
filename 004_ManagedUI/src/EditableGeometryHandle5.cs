/*
 * Holds a pointer to a native block whose first slot stores an IEditableGeometryType pointer.
 * GetHandle and op_MemberSelection return that stored pointer, reset passes the block to Module1,
 * and Dispose(true) runs OnDispose while Dispose(false) runs OnFinalize.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

public sealed partial class EditableGeometryHandle5 : IDisposable
{
    unsafe NativeInterop.NativeSpanViolet* pPtr;

    public unsafe ISurfaceRevolvedManager.IEditableGeometryType* GetHandle()
    {
        return *(ISurfaceRevolvedManager.IEditableGeometryType**)pPtr;
    }

    [SpecialName]
    public unsafe ISurfaceRevolvedManager.IEditableGeometryType* op_MemberSelection()
    {
        // Performs the same dereference as GetHandle, so both calls yield the same pointer for the
        // same block.
        return *(ISurfaceRevolvedManager.IEditableGeometryType**)pPtr;
    }

    public unsafe void reset()
    {
        Module1.ResetEditableGeometryHandle5(pPtr);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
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
    }
}
