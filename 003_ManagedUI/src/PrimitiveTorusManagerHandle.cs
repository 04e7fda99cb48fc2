/*
 * Holds a native block whose first field is a torus manager pointer. GetNativeModel and
 * op_MemberSelection both read that pointer, and reset asks native code to reset the block.
 * Dispose(true) calls ReleaseOnDispose and the false path calls ReleaseOnFinalize.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class PrimitiveTorusManagerHandle : IDisposable
{
    private unsafe NativeLayouts.NativeBlob053* pPtr;

    public unsafe IPrimitiveTorusManager* GetNativeModel()
    {
        // pPtr is read as a pointer to a pointer and dereferenced once, yielding the manager
        // pointer stored at the start of the block.
        IPrimitiveTorusManager* result = *(IPrimitiveTorusManager**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    [SpecialName]
    public unsafe IPrimitiveTorusManager* op_MemberSelection()
    {
        IPrimitiveTorusManager* result = *(IPrimitiveTorusManager**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    public unsafe void reset()
    {
        Module1.ResetPrimitiveTorusManagerHandle(pPtr);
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
