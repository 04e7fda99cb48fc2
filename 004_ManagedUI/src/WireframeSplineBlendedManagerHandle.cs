/*
 * Wraps a pointer to the blended spline manager's native record. The manager interface pointer is
 * read from the record's first field, reset goes to Module1.ResetBlendedManager, and disposal goes
 * to OnDisposing or OnFinalizing.
 */
using System;

public sealed partial class WireframeSplineBlendedManagerHandle : IDisposable
{
    private unsafe NativeInterop.NativeRecord015* pPtr;

    public unsafe IWireframeSplineBlendedManager* GetNativeManager()
    {
        // Dereferences pPtr as a pointer to a pointer, giving the record's leading pointer field;
        // pPtr must be valid, since it is used without a check.
        IWireframeSplineBlendedManager* manager = *(IWireframeSplineBlendedManager**)pPtr;
        GC.KeepAlive(this);
        return manager;
    }

    /// <summary>
    /// Returns exactly what GetNativeManager returns, by the same read.
    /// </summary>
    public unsafe IWireframeSplineBlendedManager* op_MemberSelection()
    {
        IWireframeSplineBlendedManager* manager = *(IWireframeSplineBlendedManager**)pPtr;
        GC.KeepAlive(this);
        return manager;
    }

    public unsafe void reset()
    {
        Module1.ResetBlendedManager(pPtr);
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
        // Once Dispose(true) has run, finalization is suppressed, so OnFinalizing is not reached
        // later.
        GC.SuppressFinalize(this);
    }
}
