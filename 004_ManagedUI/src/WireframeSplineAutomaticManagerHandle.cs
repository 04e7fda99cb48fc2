/*
 * Wraps a pointer to a native record for the automatic spline manager. It reads the manager
 * interface pointer stored at the record's start, passes reset to Module1.ResetAutomaticManager,
 * and sends disposal to OnDisposing or OnFinalizing.
 */
using System;

public sealed partial class WireframeSplineAutomaticManagerHandle : IDisposable
{
    private unsafe NativeInterop.NativeRecord014* pPtr;

    public unsafe IWireframeSplineAutomaticManager* GetNativeManager()
    {
        // The record is read as a pointer to a pointer, so the result is its first pointer-sized
        // field; pPtr must point at a live record, as nothing checks it.
        IWireframeSplineAutomaticManager* manager = *(IWireframeSplineAutomaticManager**)pPtr;
        GC.KeepAlive(this);
        return manager;
    }

    /// <summary>
    /// Performs the same read as GetNativeManager and returns the same pointer.
    /// </summary>
    public unsafe IWireframeSplineAutomaticManager* op_MemberSelection()
    {
        IWireframeSplineAutomaticManager* manager = *(IWireframeSplineAutomaticManager**)pPtr;
        GC.KeepAlive(this);
        return manager;
    }

    public unsafe void reset()
    {
        Module1.ResetAutomaticManager(pPtr);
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
        // After explicit disposal the runtime skips finalization, so OnFinalizing does not also
        // run.
        GC.SuppressFinalize(this);
    }
}
