/*
 * Wraps a native block whose first field holds the curve-center manager pointer. GetNativePointer
 * and op_MemberSelection both read that field, reset passes the block to
 * Module1.ResetCurveCenterManager, and Dispose chooses DestroyPointer or FinalizePointer by its
 * flag.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

public sealed partial class CurveCenterHandle : IDisposable
{
    private unsafe NativeInterop.NativeTokenYarrow* pPtr;

    public unsafe IWireframeCurveCenterManager* GetNativePointer()
    {
        // Reads the block's first pointer-sized field as the manager pointer, so pPtr must be
        // valid and non-null when this is called.
        var returnValue = *(IWireframeCurveCenterManager**)pPtr;
        GC.KeepAlive(this);
        return returnValue;
    }

    [SpecialName]
    public unsafe IWireframeCurveCenterManager* op_MemberSelection()
    {
        var returnValue = *(IWireframeCurveCenterManager**)pPtr;
        GC.KeepAlive(this);
        return returnValue;
    }

    public unsafe void reset()
    {
        Module1.ResetCurveCenterManager(pPtr);
        GC.KeepAlive(this);
    }

    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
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
        // Once DestroyPointer has run, the runtime is told not to finalize this object.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
