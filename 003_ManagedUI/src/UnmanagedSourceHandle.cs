/*
 * Wraps a native block pointer for disposal; reset forwards the stored pointer plus the argument
 * to its own native helper, and Dispose(true) runs the explicit teardown.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

public sealed unsafe partial class UnmanagedSourceHandle : IDisposable {
    
    unsafe private NativeLayouts.Block16Part36* pPtr;
    
    // Methods
    public unsafe void reset(ManagedUI.Interop.OpaqueBlock108* ptr)
    {
        Module1.ResetUnmanagedSourceHandle(this.pPtr, ptr);
        GC.KeepAlive(this);
    }
    
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Dispose() passes true and so reaches DestroyInstance; a false argument takes the
        // FinalizeInstance path instead.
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
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
