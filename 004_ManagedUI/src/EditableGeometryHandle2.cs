/*
 * Wraps pPtr, a native block whose first slot holds an editable-geometry model pointer.
 * GetNativeModel and op_MemberSelection both read that slot, and reset hands the block to Module1.
 * Disposal sends an explicit Dispose() to OnDispose and the finalizer to OnFinalize. The
 * accessors, reset and Dispose() all end with GC.KeepAlive(this), so the finalizer cannot run
 * while one of those calls is still using the block.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class EditableGeometryHandle2 : IDisposable
{
    //-----------------------------------------------------------------------
    // Operators:
    //

    public unsafe ISurfaceExtrudeManager.IEditableGeometryType* GetNativeModel()
    {
        // pPtr is read as a pointer to a pointer, so the result is the model pointer stored in the
        // block, not the block itself; nothing checks pPtr for null first, so the handle must hold
        // a block.
        ISurfaceExtrudeManager.IEditableGeometryType* nativeModel = *(ISurfaceExtrudeManager.IEditableGeometryType**)pPtr;
        System.GC.KeepAlive(this);
        return nativeModel;
    }

    public unsafe ISurfaceExtrudeManager.IEditableGeometryType* op_MemberSelection
        (
            )
    {
        // Performs the same read as GetNativeModel and returns the same pointer.
        ISurfaceExtrudeManager.IEditableGeometryType* nativeModel = *(ISurfaceExtrudeManager.IEditableGeometryType**)pPtr;
        System.GC.KeepAlive(this);
        return nativeModel;
    }

    //-----------------------------------------------------------------------
    // Methods:
    //

    public unsafe void reset (
            )
    {
        Module1.ResetEditableGeometryPointer(pPtr);
         System.GC.KeepAlive(this);
   }

    //-----------------------------------------------------------------------
    // IDisposable Members:
    //

    [HandleProcessCorruptedStateExceptions]
    protected
    void Dispose (
            [MarshalAs(UnmanagedType.U1)] 
            bool gcManaged
            )
    {
        if (gcManaged == true)
        {
            OnDispose();
        }
        else
        {
            OnFinalize();
        }
    }

    public
    void Dispose (
            )
    {
        //
        // Get rid of managed and unmanaged resources, and remove it out of the heap's
        // references queue
        //

        Dispose(true);
        // Removing the object from finalization after Dispose(true) keeps the finalizer from later
        // calling OnFinalize once OnDispose has run.
        GC.SuppressFinalize(this);
         System.GC.KeepAlive(this);
    }

    ~EditableGeometryHandle2()
    {
        Dispose(false);
    }

    private unsafe NativeInterop.NativeCellSable* pPtr;
}
