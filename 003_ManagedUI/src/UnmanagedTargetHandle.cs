/*
 * Holds a native block pointer behind IDisposable; reset sends it with the given pointer to a
 * native helper, and the public Dispose runs the explicit teardown.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

public sealed unsafe partial class UnmanagedTargetHandle : IDisposable {
    
    unsafe private NativeLayouts.Block16Part33* pPtr;
    
    // Methods
    public unsafe void reset(ManagedUI.Interop.OpaqueBlock105* ptr)
    {
        Module1.ResetUnmanagedTargetHandle(this.pPtr, ptr);
        GC.KeepAlive(this);
    }
    
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.DestroyInstance();
        }
        else
        {
            this.FinalizeInstance();
        }
    }
    
    public void Dispose()
    {
        this.Dispose(true);
        // Once DestroyInstance has run, suppressing finalization stops a later finalizer pass on
        // this object, and KeepAlive holds it reachable up to this point.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
