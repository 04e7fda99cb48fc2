/*
 * Holds a native observer record for direction values. reset passes Module1 that record together
 * with a new observer block. Disposal takes one of two release paths, chosen by the flag.
 */
using System;
using System.Runtime.InteropServices;

public sealed partial class NativeDirectionObserverHandle
    : IDisposable
{
    private unsafe NativeLayouts.Block16Part63* pPtr;

    public unsafe void reset(ManagedUI.Interop.OpaqueBlock135* ptr)
    {
        Module1.ResetDirectionObserver(pPtr, ptr);
        GC.KeepAlive(this);
    }

    protected void Dispose(
        [MarshalAs(UnmanagedType.U1)]bool disposing
        )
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
