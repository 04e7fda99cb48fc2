/*
 * Wraps a pointer to a native block whose first pointer-sized slot holds a hatch pattern interface
 * pointer. GetPointer and op_MemberSelection read that slot, reset hands the block to a native
 * release routine, and Dispose chooses managed or finalizer cleanup.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeInterop;

public sealed partial class HatchPatternHandle : IDisposable
{
    private unsafe OpaqueBlock64* pPtr;

    public unsafe IHatchPatternReference* GetPointer()
    {
        // Dereferences pPtr to read the stored interface pointer, so pPtr must not be null here.
        IHatchPatternReference* result = *(IHatchPatternReference**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    public unsafe IHatchPatternReference* op_MemberSelection()
    {
        IHatchPatternReference* result = *(IHatchPatternReference**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    public unsafe void reset()
    {
        Module1.ReleaseHatchPatternBlock(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DisposeResources();
        }
        else
        {
            FinalizeResources();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
