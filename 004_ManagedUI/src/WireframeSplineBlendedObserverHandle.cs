/*
 * Holds a native block pointer for the blended spline observer; reset goes to
 * Module1.ResetBlendedObserver, and Dispose runs OnDisposing when disposing and OnFinalizing
 * otherwise.
 */
using System;

public sealed partial class WireframeSplineBlendedObserverHandle : IDisposable
{
    private unsafe NativeInterop.NativeBlock1313* pPtr;

    public unsafe void reset()
    {
        Module1.ResetBlendedObserver(pPtr);
        // Prevents collection of this handle until the native reset completes.
        GC.KeepAlive(this);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            OnDisposing();
        }
        else
        {
            OnFinalizing();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
