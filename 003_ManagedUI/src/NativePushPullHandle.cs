/*
 * Owns a native block holding a pointer to an IEditablePushPullMethod: get and op_MemberSelection
 * read it from the block's first slot, reset hands the block to Module1, and Dispose releases the
 * block by one of two paths chosen by its flag.
 */
using System;

public sealed partial class NativePushPullHandle : global::System.IDisposable {
    
    private unsafe global::NativeLayouts.NativeBlob045* pPtr;
    
    public unsafe global::IPrimitiveBlockManager.IEditablePushPullMethod* @get() {
        // Read fresh on each call; the cast treats the block's first pointer-sized bytes as the
        // method pointer.
        global::IPrimitiveBlockManager.IEditablePushPullMethod* __ret = *(global::IPrimitiveBlockManager.IEditablePushPullMethod**)this.pPtr;
        GC.KeepAlive(this);
        return __ret;
    }
    
    [global::System.Runtime.CompilerServices.SpecialName()]
    public unsafe global::IPrimitiveBlockManager.IEditablePushPullMethod* op_MemberSelection() {
        global::IPrimitiveBlockManager.IEditablePushPullMethod* __ret = *(global::IPrimitiveBlockManager.IEditablePushPullMethod**)this.pPtr;
        GC.KeepAlive(this);
        return __ret;
    }
    
    /// <summary>
    /// Module1 receives only the block here, with no replacement pointer, unlike the reset of the
    /// observer handles.
    /// </summary>
    public unsafe void reset() {
        global::Module1.ResetNativePushPullHandle(this.pPtr);
        GC.KeepAlive(this);
    }
    
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
        // Explicit disposal uses ReleaseOnDispose; a false flag uses ReleaseOnFinalize.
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
