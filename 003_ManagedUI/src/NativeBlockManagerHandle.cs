/*
 * Owns a native block from which an IPrimitiveBlockManager pointer is read: get and
 * op_MemberSelection both dereference its first pointer-sized slot, reset hands the block to
 * Module1, and Dispose releases it through ReleaseOnDispose or ReleaseOnFinalize depending on its
 * flag.
 */
using System;

public sealed partial class NativeBlockManagerHandle : global::System.IDisposable {
    
    private unsafe global::NativeLayouts.NativeBlob046* pPtr;
    
    public unsafe global::IPrimitiveBlockManager* @get() {
        // The manager pointer is read from offset zero of the block on every call.
        global::IPrimitiveBlockManager* __ret = *(global::IPrimitiveBlockManager**)this.pPtr;
        GC.KeepAlive(this);
        return __ret;
    }
    
    [global::System.Runtime.CompilerServices.SpecialName()]
    public unsafe global::IPrimitiveBlockManager* op_MemberSelection() {
        global::IPrimitiveBlockManager* __ret = *(global::IPrimitiveBlockManager**)this.pPtr;
        GC.KeepAlive(this);
        return __ret;
    }
    
    public unsafe void reset() {
        global::Module1.ResetNativeBlockManagerHandle(this.pPtr);
        GC.KeepAlive(this);
    }
    
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
        // Explicit disposal and finalization take different release paths.
        if (disposing) {
            this.ReleaseOnDispose();
        }
        else {
            this.ReleaseOnFinalize();
        }
    }
    
    public void Dispose() {
        this.Dispose(true);
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
}
