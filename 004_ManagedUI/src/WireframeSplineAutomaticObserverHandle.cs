/*
 * Holds a native block pointer for the automatic spline observer; reset passes it to
 * Module1.ResetAutomaticObserver, and Dispose chooses OnDisposing for explicit disposal or
 * OnFinalizing otherwise.
 */
using System;

public sealed partial class WireframeSplineAutomaticObserverHandle : IDisposable
{
    private unsafe NativeInterop.NativeBlock1303* pPtr;

    public unsafe void reset()
    {
        Module1.ResetAutomaticObserver(pPtr);
        // Keeps the handle reachable until the native reset has returned.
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
