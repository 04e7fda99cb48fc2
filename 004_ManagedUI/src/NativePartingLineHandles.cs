/*
 * Two sealed handles each own a native block through a raw pointer. The manager handle reads the
 * parting-line manager pointer stored at the start of its block, and both handles pass their block
 * to Module1 functions for reset. Dispose(true) calls ReleaseNativePointer, while Dispose(false)
 * calls FinalizeNativePointer.
 */
using System;
using System.Runtime.ExceptionServices;

public sealed partial class NativePartingLineManagerHandle : IDisposable
{
    private unsafe NativeInterop.NativeChunkFjord* pPtr;

    public unsafe IWireframeCurvePartingLineManager* GetNativeModel()
    {
        // pPtr is read as a pointer to a manager pointer, so the manager pointer sits at offset
        // zero of the block.
        return *(IWireframeCurvePartingLineManager**)pPtr;
    }

    public unsafe IWireframeCurvePartingLineManager* op_MemberSelection()
    {
        // Returns the same pointer as GetNativeModel.
        return *(IWireframeCurvePartingLineManager**)pPtr;
    }

    public unsafe void reset()
    {
        Module1.ResetPartingLineManager(pPtr);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            ReleaseNativePointer();
        }
        else
        {
            FinalizeNativePointer();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

public sealed partial class NativeModelObserverHandle6 : IDisposable
{
    private unsafe NativeInterop.NativeBlock0922* pPtr;

    public unsafe void reset()
    {
        Module1.ResetPartingLineObserver(pPtr);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            ReleaseNativePointer();
        }
        else
        {
            FinalizeNativePointer();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
