/*
 * Holds a pointer to a native observer record. reset hands that pointer and a caller's table
 * pointer to Module1.ResetModelObserver. Dispose releases the record through ReleaseNative, or
 * through FinalizeNative when disposing is false.
 */
using System;
using NativeLayouts;

public sealed partial class ModelObserverHandle18 : IDisposable {
    
    private unsafe NativeRecord61* pPtr;
    
    public unsafe void reset(ManagedUI.Interop.NativeTable* ptr) {
        Module1.ResetModelObserver(this.pPtr, ptr);
        GC.KeepAlive(this);
    }
    
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
        if ((disposing == true)) {
            this.ReleaseNative();
            return;
        }
        this.FinalizeNative();
    }
    
    public void Dispose() {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
