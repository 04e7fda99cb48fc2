/*
 * Owners of the untrim native model and its observer. The model returns the ISurfaceUntrimManager
 * pointer held at the start of its native block. Both types free their block through
 * ReleaseOnDispose on Dispose, or through ReleaseOnFinalize from the finalizer.
 */
using System;
using System.Runtime.ExceptionServices;
using NativeInterop;

public sealed unsafe partial class UntrimNativeModel : IDisposable
{
    private NativeTokenKestrel* pPtr;

    public ISurfaceUntrimManager* GetUntrimManager()
    {
        // Requires pPtr to point to a live block. The manager pointer is read from the block's
        // first pointer-sized field on every call.
        return *(ISurfaceUntrimManager**)pPtr;
    }

    public ISurfaceUntrimManager* op_MemberSelection()
    {
        return *(ISurfaceUntrimManager**)pPtr;
    }

    public void reset()
    {
        Module1.ResetUntrimNativeModel(pPtr);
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

    ~UntrimNativeModel()
    {
        Dispose(false);
    }

    public void Dispose()
    {
        Dispose(true);
        // Suppressing finalization after Dispose(true) keeps ReleaseOnFinalize from also running
        // for the same block.
        GC.SuppressFinalize(this);
    }
}

public sealed unsafe partial class UntrimModelObserver : IDisposable
{
    private NativeBlock0712* pPtr;

    public void reset()
    {
        Module1.ResetUntrimModelObserver(pPtr);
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

    ~UntrimModelObserver()
    {
        Dispose(false);
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
