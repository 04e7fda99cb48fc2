/*
 * Managed wrappers over native hatch pattern reference storage: the handle exposes the reference
 * pointer held in its block, and the observer wraps a change subscription. Each wrapper calls
 * OnDispose on explicit disposal and OnFinalize from its finalizer. Explicit disposal suppresses
 * finalization, so OnFinalize does not follow it.
 */
using System;

public sealed unsafe partial class NativeHatchPatternHandle : IDisposable
{
    private NativeLayouts.NativeBlob035* pPtr;

    ~NativeHatchPatternHandle()
    {
        Dispose(false);
    }

    public IHatchPatternReference* GetNativeModel()
    {
        // Treats the block's first pointer-sized slot as the reference pointer; op_MemberSelection
        // returns the same.
        return *(IHatchPatternReference**)pPtr;
    }

    public IHatchPatternReference* op_MemberSelection()
    {
        return *(IHatchPatternReference**)pPtr;
    }

    public void reset()
    {
        Module1.ResetHatchPatternReference(pPtr);
        // Keeps this object reachable until the native reset returns, so the finalizer cannot free
        // pPtr mid-call.
        GC.KeepAlive(this);
    }

    private void Dispose(bool disposing)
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
    }
}

public sealed unsafe partial class NativeHatchPatternObserver : IDisposable
{
    private NativeLayouts.NativeRecord86* pPtr;

    ~NativeHatchPatternObserver()
    {
        Dispose(false);
    }

    private void Dispose(bool disposing)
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
    }

    public void reset(ManagedUI.Interop.OpaqueBlock024* ptr)
    {
        // Passes this observer's block and the new subscription block to Module1, with KeepAlive
        // guarding pPtr.
        Module1.ResetHatchPatternObserver(pPtr, ptr);
        GC.KeepAlive(this);
    }
}
