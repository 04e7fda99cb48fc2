/*
 * Wraps two native handles in sealed disposable classes: one for a model observer and one for the
 * model pointer that view models reach through GetModel. Dispose(true) hands release to a separate
 * method, while Dispose(false) picks a finalize method instead, and reset forwards the native
 * block to a Module1 call.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeObserverHandle3 : IDisposable   
{
    /// <summary>
    /// Native block that reset passes to Module1.ResetObserver.
    /// </summary>
    private unsafe NativeInterop.NativeBlock038* pPtr;

    public unsafe void reset()
    {
        Module1.ResetObserver(pPtr);
        global::System.GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // A one-byte marshalled flag: true releases through ReleaseObserver, false finalizes
        // through FinalizeObserver.
        if (disposing)
        {
            ReleaseObserver();
        }
        else
        {
            FinalizeObserver();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
public sealed partial class NativeModelPointer : IDisposable   
{
    private unsafe NativeInterop.NativeSpanDelta* pPtr;

    public unsafe ISurfaceFilletToPlaneManager* GetModel()
    {
        // Treats the first pointer-sized slot of the native block as the model pointer and returns
        // it without a null check.
        ISurfaceFilletToPlaneManager* model = *(ISurfaceFilletToPlaneManager**)pPtr;
        global::System.GC.KeepAlive(this);
        return model;
    }

    [SpecialName]
    public unsafe ISurfaceFilletToPlaneManager* op_MemberSelection()
    {
        // Same read as GetModel.
        ISurfaceFilletToPlaneManager* model = *(ISurfaceFilletToPlaneManager**)pPtr;
        global::System.GC.KeepAlive(this);
        return model;
    }

    public unsafe void reset()
    {
        Module1.ResetModelPointer(pPtr);
        global::System.GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ReleaseModelPointer();
        }
        else
        {
            FinalizeModelPointer();
        }
    }

    public void Dispose()
    {
        // Dispose(true) takes the release path, and SuppressFinalize then keeps the finalize path
        // from running afterwards.
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
