/*
 * Sealed wrappers that each own one native pointer and route its cleanup through the dispose
 * pattern. An explicit Dispose calls OnDispose and suppresses finalization. The finalizer, which
 * runs if finalization was not suppressed, calls OnFinalize instead. Every reset forwards the
 * wrapper's pointer to its matching Module1 reset routine. The two manager handles also expose
 * accessors that read the interface pointer stored at the start of their native block, and each
 * public member ends with GC.KeepAlive so the finalizer cannot run while a call using the pointer
 * is still in progress.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed unsafe partial class NativeModelHandle9 : IDisposable
{
    /// <summary>
    /// Native block owned by this wrapper; reset and release reach it only through Module1 and the
    /// OnDispose/OnFinalize pair.
    /// </summary>
    private NativeInterop.NativeBlock0722* pPtr;

    ~NativeModelHandle9()
    {
        Dispose(false);
    }

    public void reset()
    {
        Module1.ResetModelHandle(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // The flag picks the release path: true comes from Dispose(), false from the finalizer,
        // where other managed objects may already have been finalized.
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
        // Once this runs, the finalizer never fires, so OnFinalize is not called after a completed
        // OnDispose.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

public sealed unsafe partial class NativeArcPolarEndpointsHandle : IDisposable
{
    private NativeInterop.NativeTokenMaple* pPtr;

    ~NativeArcPolarEndpointsHandle()
    {
        Dispose(false);
    }

    public IWireframeArcPolarEndpointsManager* GetEndpointsManager()
    {
        // Treats pPtr as a pointer to a pointer and returns the first pointer-sized value it
        // holds, so the block must be valid and initialized before this is called.
        IWireframeArcPolarEndpointsManager* manager = *(IWireframeArcPolarEndpointsManager**)pPtr;
        GC.KeepAlive(this);
        return manager;
    }

    /// <summary>
    /// Returns the same pointer as GetEndpointsManager, read the same way.
    /// </summary>
    public IWireframeArcPolarEndpointsManager* op_MemberSelection()
    {
        IWireframeArcPolarEndpointsManager* manager = *(IWireframeArcPolarEndpointsManager**)pPtr;
        GC.KeepAlive(this);
        return manager;
    }

    public void reset()
    {
        // KeepAlive after the native call keeps this wrapper reachable until Module1 returns, so
        // OnFinalize cannot run on the same block mid-reset.
        Module1.ResetArcPolarEndpoints(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            // Explicit-dispose path; the finalizer path below calls OnFinalize instead, and only
            // one of the two runs per call.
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

public sealed unsafe partial class NativeModelObserverHandle4 : IDisposable
{
    private NativeInterop.NativeBlock0732* pPtr;

    ~NativeModelObserverHandle4()
    {
        Dispose(false);
    }

    public void reset()
    {
        Module1.ResetModelObserver(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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

public sealed unsafe partial class NativeArcPolarManagerHandle : IDisposable
{
    private NativeInterop.NativeTokenNimbus* pPtr;

    ~NativeArcPolarManagerHandle()
    {
        Dispose(false);
    }

    public IWireframeArcPolarManager* GetPolarManager()
    {
        // Same first-field read as the polar endpoints handle, typed as the polar manager
        // interface.
        IWireframeArcPolarManager* manager = *(IWireframeArcPolarManager**)pPtr;
        GC.KeepAlive(this);
        return manager;
    }

    /// <summary>
    /// Identical read to GetPolarManager; both return the same pointer.
    /// </summary>
    public IWireframeArcPolarManager* op_MemberSelection()
    {
        IWireframeArcPolarManager* manager = *(IWireframeArcPolarManager**)pPtr;
        GC.KeepAlive(this);
        return manager;
    }

    public void reset()
    {
        Module1.ResetArcPolarManager(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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

public sealed unsafe partial class NativeArcDataHandle : IDisposable
{
    private NativeInterop.NativeBlock0742* pPtr;

    ~NativeArcDataHandle()
    {
        Dispose(false);
    }

    public void reset()
    {
        // Resets the block through Module1; this wrapper has no accessor that reads into its
        // block.
        Module1.ResetArcData(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
