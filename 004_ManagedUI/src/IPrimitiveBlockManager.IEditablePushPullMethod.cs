/*
 * Holds a native block pointer whose first slot stores a pointer to an editable push-pull method
 * interface, and exposes that interface through two identical accessors. reset and Dispose pass
 * the block to native code, with the same destroy/finalize split as the other handles.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeInterop;

public sealed partial class PushPullMethodHandle : IDisposable
{
    private unsafe OpaqueBlock73* pPtr;

    public unsafe IPrimitiveBlockManager.IEditablePushPullMethod* GetPushPullMethod()
    {
        // Reads the interface pointer stored in the block's first slot; pPtr itself is never
        // returned.
        IPrimitiveBlockManager.IEditablePushPullMethod* result = *(IPrimitiveBlockManager.IEditablePushPullMethod**)pPtr;

        GC.KeepAlive(this);
        return result;
    }

    [SpecialName]
    public unsafe IPrimitiveBlockManager.IEditablePushPullMethod* op_MemberSelection()
    {
        IPrimitiveBlockManager.IEditablePushPullMethod* result = *(IPrimitiveBlockManager.IEditablePushPullMethod**)pPtr;

        GC.KeepAlive(this);
        return result;
    }

    public unsafe void reset()
    {
        Module1.ResetPushPullMethod(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // disposing true destroys the pointer. disposing false takes the finalize path instead.
        if (disposing)
        {
            DestroyPointer();
        }
        else
        {
            FinalizePointer();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
