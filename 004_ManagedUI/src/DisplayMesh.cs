/*
 * Wraps native pointers for the spline-modify manager and its observer in disposable handles. The
 * manager handle reads the manager pointer kept at the start of its block. Both handles hand their
 * block to Module1 on reset and route Dispose(true) to OnDispose and Dispose(false) to OnFinalize;
 * finalization is suppressed once Dispose has run.
 */
using System;
using NativeInterop;

public sealed partial class NativeModelHandle13 : IDisposable
{
    private unsafe NativeRecord021* pPtr;

    public unsafe IWireframeSplineModifyManager* GetNativeModel()
    {
        // The first pointer-sized slot of the block is the manager pointer. KeepAlive holds this
        // handle until the read completes, so its finalizer can't run in the middle.
        IWireframeSplineModifyManager* model = *(IWireframeSplineModifyManager**)pPtr;
        GC.KeepAlive(this);
        return model;
    }

    public unsafe IWireframeSplineModifyManager* op_MemberSelection()
    {
        IWireframeSplineModifyManager* model = *(IWireframeSplineModifyManager**)pPtr;
        GC.KeepAlive(this);
        return model;
    }

    public unsafe void reset()
    {
        Module1.ResetModelPointer(pPtr);
        GC.KeepAlive(this);
    }

    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            OnDispose();
        }
        else
        {
            OnFinalize();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

public sealed partial class ModelObserverHandle11 : IDisposable
{
    private unsafe Blob16D* pPtr;

    public unsafe void reset()
    {
        Module1.ResetModelObserverPointer(pPtr);
        GC.KeepAlive(this);
    }

    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            OnDispose();
        }
        else
        {
            OnFinalize();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
