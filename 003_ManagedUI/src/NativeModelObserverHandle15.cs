/*
 * Holds a native observer record for line placement values. reset passes Module1 that record and a
 * new observer block. Disposal follows one of two release paths, selected by the flag.
 */
using System;
using System.Runtime.InteropServices;

public sealed partial class NativeModelObserverHandle15
    : IDisposable
{
    private unsafe NativeLayouts.Block16Part64* pPtr;

    public unsafe void reset(ManagedUI.Interop.LinePlacementObserverBlock* ptr)
    {
        Module1.ResetLinePlacementObserver(pPtr, ptr);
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
