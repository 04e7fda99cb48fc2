/*
 * Two disposable handles hold native records for the line-normal-point manager. The model handle
 * returns the manager pointer stored in its record and passes that record to Module1 on reset. The
 * observer handle passes its record and a replacement observer pointer to Module1. Each member
 * calls GC.KeepAlive(this) after using pPtr, so the handle cannot be collected or finalized before
 * that native access finishes. Dispose() takes the ReleaseOnDispose branch and then suppresses
 * finalization of the handle.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeLineNormalPointModelHandle : IDisposable
{
    private unsafe NativeLayouts.NativeRecord20* pPtr;

    public unsafe IWireframeLineNormalPointManager* GetNativeModel()
    {
        // The record's first pointer-sized field is read as the manager pointer;
        // op_MemberSelection below does the same read.
        var model = *(IWireframeLineNormalPointManager**)pPtr;
        GC.KeepAlive(this);
        return model;
    }

    [SpecialName]
    public unsafe IWireframeLineNormalPointManager* op_MemberSelection()
    {
        var model = *(IWireframeLineNormalPointManager**)pPtr;
        GC.KeepAlive(this);
        return model;
    }

    public unsafe void reset()
    {
        // The record pointer itself is handed over; KeepAlive below holds the handle until Module1
        // returns.
        Module1.ResetLineNormalPointModel(pPtr);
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

public sealed partial class NativeLineNormalPointObserverHandle : IDisposable
{
    private unsafe NativeLayouts.Block16Part62* pPtr;

    public unsafe void reset(ManagedUI.Interop.OpaqueBlock134* ptr)
    {
        Module1.ResetLineNormalPointObserver(pPtr, ptr);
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
