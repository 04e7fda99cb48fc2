/*
 * Wraps a native observer record held in pPtr: reset hands it a new observer pointer, and Dispose
 * releases it, with the public overload taking the disposing path and then suppressing
 * finalization.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class EditableGeometryObserverHandle2 : IDisposable
{
    unsafe private global::NativeLayouts.Block16Part50* pPtr;


    public unsafe void reset(global::ManagedUI.Interop.OpaqueBlock122* ptr)
    {
        Module1.ResetEditableGeometryObserverHandle2(this.pPtr, ptr);
        // Stops finalization from releasing pPtr while the native call still uses it.
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
