/*
 * Managed owners for the turn-profile native model and its observer. Each keeps one native pointer
 * and forwards reset to Module1. Each releases its block through ReleaseOnDispose when disposed,
 * or through ReleaseOnFinalize when finalized.
 */
using System;
using System.Runtime.ExceptionServices;
using NativeInterop;

public sealed unsafe partial class TurnProfileNativeModel : IDisposable
{
    private NativeRecord024* pPtr;

    public IWireframeTurnProfileManager* GetTurnProfileManager()
    {
        return *(IWireframeTurnProfileManager**)pPtr;
    }

    public IWireframeTurnProfileManager* op_MemberSelection()
    {
        // Returns the same pointer as GetTurnProfileManager, read again from the block on each
        // call.
        return *(IWireframeTurnProfileManager**)pPtr;
    }

    public void reset()
    {
        Module1.ResetTurnProfileNativeModel(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    private void Dispose(bool disposing)
    {
        // The finalizer path takes the other branch, because by then other managed objects this
        // one references may already have been finalized.
        if (disposing)
        {
            ReleaseOnDispose();
        }
        else
        {
            ReleaseOnFinalize();
        }
    }

    ~TurnProfileNativeModel()
    {
        Dispose(false);
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}

public sealed unsafe partial class TurnProfileModelObserver : IDisposable
{
    private Blob16G* pPtr;

    public void reset()
    {
        Module1.ResetTurnProfileModelObserver(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    private void Dispose(bool disposing)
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

    ~TurnProfileModelObserver()
    {
        Dispose(false);
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
