/*
 * Managed owner of a native observer block. Dispose runs its teardown and then suppresses the
 * finalizer.
 */
using ManagedUI.Interop;
using NativeLayouts;
using System;
using System.Runtime.ExceptionServices;

public sealed partial class ModelObserverHandle6 : IDisposable
{
    private unsafe Block16Part08* pPtr;

    public unsafe void reset(OpaqueBlock080* ptr)
    {
        // GC.KeepAlive keeps this handle from being finalized while the native call still uses
        // pPtr.
        NativeModule.ResetSharedObserver(this.pPtr, ptr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            this.__dtor();
        }
        else
        {
            this.__finalize();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
