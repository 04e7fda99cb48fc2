/*
 * Disposable handles wrap the native records for the point-dynamic manager.
 * NativePointDynamicModelHandle returns the manager pointer kept at the start of its record and
 * passes the record to Module1.ResetPointDynamicModel. NativePointDynamicObserverHandle passes its
 * record and a new observer implementation to Module1.ResetPointDynamicObserver.
 * GC.KeepAlive(this) follows every use of pPtr, so the handle stays alive until the pointer work
 * is done. Dispose() runs Dispose(true), which picks ReleaseOnDispose, and then suppresses
 * finalization.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativePointDynamicModelHandle : IDisposable
{
    private unsafe NativeLayouts.NativeRecord26* pPtr;

    public unsafe IWireframePointDynamicManager* GetNativeModel()
    {
        // pPtr is treated as a pointer to the manager pointer, so the record's first pointer-sized
        // field is what gets returned.
        var model = *(IWireframePointDynamicManager**)pPtr;
        GC.KeepAlive(this);
        return model;
    }

    [SpecialName]
    public unsafe IWireframePointDynamicManager* op_MemberSelection()
    {
        var model = *(IWireframePointDynamicManager**)pPtr;
        GC.KeepAlive(this);
        return model;
    }

    public unsafe void reset()
    {
        Module1.ResetPointDynamicModel(pPtr);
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

public sealed partial class NativePointDynamicObserverHandle : IDisposable
{
    private unsafe NativeLayouts.Block16Part68* pPtr;

    public unsafe void reset(ManagedUI.Interop.NativePointDynamicObserverImpl* ptr)
    {
        // Both the handle's own record and the new observer go to Module1 in one call.
        Module1.ResetPointDynamicObserver(pPtr, ptr);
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
