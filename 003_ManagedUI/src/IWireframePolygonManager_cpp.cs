/*
 * The polygon manager's native records sit behind two disposable handles. One returns the manager
 * pointer at the front of its record and forwards the record to Module1.ResetPolygonModel. The
 * other forwards its record and a replacement observer to Module1.ResetPolygonObserver. Calls end
 * with GC.KeepAlive(this) so the handle outlives the native access to pPtr. Dispose(bool) picks
 * ReleaseOnDispose when disposing is true and ReleaseOnFinalize otherwise, and Dispose() passes
 * true, then suppresses finalization.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativePolygonModelHandle : IDisposable
{
    private unsafe NativeLayouts.NativeRecord33* pPtr;

    public unsafe IWireframePolygonManager* GetNativeModel()
    {
        // Reads the record's leading pointer-sized field as the manager pointer;
        // op_MemberSelection repeats this read.
        var model = *(IWireframePolygonManager**)pPtr;
        GC.KeepAlive(this);
        return model;
    }

    [SpecialName]
    public unsafe IWireframePolygonManager* op_MemberSelection()
    {
        var model = *(IWireframePolygonManager**)pPtr;
        GC.KeepAlive(this);
        return model;
    }

    public unsafe void reset()
    {
        Module1.ResetPolygonModel(pPtr);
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

public sealed partial class NativePolygonObserverHandle : IDisposable
{
    private unsafe NativeLayouts.Block16Part75* pPtr;

    public unsafe void reset(ManagedUI.Interop.NativePolygonObserverImpl* ptr)
    {
        Module1.ResetPolygonObserver(pPtr, ptr);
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
