/*
 * Wraps native pointers for the fillet-chains manager and its observer in disposable handles. The
 * manager handle reads the manager pointer stored at the start of the block it holds. Both handles
 * pass their block to Module1 on reset, send Dispose(true) to OnDispose and Dispose(false) to
 * OnFinalize, and suppress finalization after an explicit Dispose.
 */
using System;
using NativeInterop;

public sealed partial class NativeFilletChainsHandle : IDisposable
{
    private unsafe NativeChunkNimbus* pPtr;

    public unsafe IWireframeFilletChainsManager* GetNativeModel()
    {
        // The block's first pointer-sized slot holds the manager pointer. The KeepAlive below
        // keeps this handle reachable until the read is done, so finalization can't run partway
        // through it.
        IWireframeFilletChainsManager* model = *(IWireframeFilletChainsManager**)pPtr;
        GC.KeepAlive(this);
        return model;
    }

    public unsafe IWireframeFilletChainsManager* op_MemberSelection()
    {
        IWireframeFilletChainsManager* model = *(IWireframeFilletChainsManager**)pPtr;
        GC.KeepAlive(this);
        return model;
    }

    public unsafe void reset()
    {
        Module1.ResetFilletChainsPointer(pPtr);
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

public sealed partial class FilletChainsObserverHandle : IDisposable
{
    private unsafe NativeBlock1002* pPtr;

    public unsafe void reset()
    {
        Module1.ResetFilletChainsObserverPointer(pPtr);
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
