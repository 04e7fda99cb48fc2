/*
 * Wraps one native pointer: reset passes it with a caller-supplied block pointer to a Module1
 * routine, and Dispose(true) goes to _Dispose while Dispose(false) goes to _DisposeFinal, after
 * which finalization is suppressed.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class ModelObserverHandle11 : IDisposable
{
    /// <summary>
    /// The pointer to the native object.
    /// </summary>
    private unsafe NativeLayouts.Block16Part49* pPtr;

    public unsafe void reset(ManagedUI.Interop.OpaqueBlock121* ptr)
    {
        Module1.WireframeCurveSliceSpacingManager_reset(pPtr, ptr);
        // Keeps this handle reachable until the native call has returned.
        GC.KeepAlive(this);
    }//reset

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            _Dispose();
            return;
        }
        _DisposeFinal();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
