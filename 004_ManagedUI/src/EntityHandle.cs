/*
 * Holds pPtr, a native block whose first slot stores an entity pointer. op_MemberSelection returns
 * that stored pointer, and reset hands the block to Module1.ResetEntityPointer. Dispose() and the
 * finalizer choose between OnDispose and OnFinalize.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class EntityHandle : IDisposable
{
    //-----------------------------------------------------------------------
    // Operators:
    //

    public unsafe ManagedUI.Interop.NativeBlockSmall37* op_MemberSelection
        (
            )
    {
        // Reads the first pointer-sized slot of the block; a null pPtr would be dereferenced
        // without a check, so callers need a handle that holds a block.
        ManagedUI.Interop.NativeBlockSmall37* nativeEntity = *(ManagedUI.Interop.NativeBlockSmall37**)pPtr;
        System.GC.KeepAlive(this);
        return nativeEntity;
    }

    //-----------------------------------------------------------------------
    // Methods:
    //

    public unsafe void reset (
            )
    {
        Module1.ResetEntityPointer(pPtr);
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
        // After an explicit Dispose the finalizer is cancelled, so OnFinalize does not follow
        // OnDispose.
        GC.SuppressFinalize(this);
         System.GC.KeepAlive(this);
    }

    ~EntityHandle()
    {
        Dispose(false);
    }

    private unsafe NativeInterop.NativeRecord061* pPtr;
}
