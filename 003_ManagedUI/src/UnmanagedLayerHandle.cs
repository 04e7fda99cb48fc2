/*
 * Owns a native block pointer; reset hands it and a caller's pointer to a native helper, and
 * disposal chooses between two teardown paths by a flag.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

public sealed unsafe partial class UnmanagedLayerHandle : IDisposable {
    
    unsafe private NativeLayouts.Block16Part35* pPtr;
    
    // Methods
    public unsafe void reset(ManagedUI.Interop.OpaqueBlock107* ptr)
    {
        Module1.ResetUnmanagedLayerHandle(this.pPtr, ptr);
        // Keeps this object alive until the native call returns, so no finalizer can run while
        // pPtr is still in use.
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
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
