/*
 * Two disposable managed owners of native blocks. TrimmedEdgeExtendNativeModel hands out the
 * manager pointer stored at the start of its block. Both classes route Dispose to ReleaseOnDispose
 * and their finalizers to ReleaseOnFinalize, and Dispose then suppresses the finalizer.
 */
using System;
using System.Runtime.ExceptionServices;
using NativeInterop;

public sealed unsafe partial class TrimmedEdgeExtendNativeModel : IDisposable
{
    private NativeTokenJuniper* pPtr;

    public ISurfaceTrimmedEdgeExtendManager* GetTrimmedEdgeExtendManager()
    {
        // Reads the first pointer-sized field of the block that pPtr points to and returns it as
        // the manager pointer, so pPtr must point to a live block.
        return *(ISurfaceTrimmedEdgeExtendManager**)pPtr;
    }

    public ISurfaceTrimmedEdgeExtendManager* op_MemberSelection()
    {
        return *(ISurfaceTrimmedEdgeExtendManager**)pPtr;
    }

    public void reset()
    {
        Module1.ResetTrimmedEdgeExtendNativeModel(pPtr);
        // Keeps this wrapper reachable until the native reset returns, so its finalizer cannot
        // release pPtr during the call.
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

    ~TrimmedEdgeExtendNativeModel()
    {
        Dispose(false);
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}

public sealed unsafe partial class TrimmedEdgeExtendModelObserver : IDisposable
{
    private NativeBlock0702* pPtr;

    public void reset()
    {
        Module1.ResetTrimmedEdgeExtendModelObserver(pPtr);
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

    ~TrimmedEdgeExtendModelObserver()
    {
        Dispose(false);
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
