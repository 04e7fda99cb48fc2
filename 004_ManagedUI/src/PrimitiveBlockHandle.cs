/*
 * Wraps a native block whose first slot holds the IPrimitiveBlockManager pointer. GetBlock and
 * op_MemberSelection both read that slot, and NativeViewModelBase reaches its native model through
 * GetBlock. reset and Dispose pass the block to native code, with Dispose(false) taking the
 * finalize path.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeInterop;

public sealed partial class PrimitiveBlockHandle : IDisposable
{
    private unsafe OpaqueBlock74* pPtr;

    public unsafe IPrimitiveBlockManager* GetBlock()
    {
        // The dereference returns the stored manager pointer rather than pPtr itself.
        IPrimitiveBlockManager* result = *(IPrimitiveBlockManager**)pPtr;

        GC.KeepAlive(this);
        return result;
    }

    [SpecialName]
    public unsafe IPrimitiveBlockManager* op_MemberSelection()
    {
        IPrimitiveBlockManager* result = *(IPrimitiveBlockManager**)pPtr;

        GC.KeepAlive(this);
        return result;
    }

    public unsafe void reset()
    {
        Module1.ResetPrimitiveBlock(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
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
