/*
 * Holds a pointer to a native block and reads its first pointer-sized field as the hole table
 * manager interface, which both accessors return. reset passes the block to
 * Module1.ResetHoleTableManager. Dispose releases the block.
 */
using System;
using NativeLayouts;

public sealed partial class HoleTableManagerHandle : IDisposable {
    
    private unsafe NativeBlob005* pPtr;
    
    public unsafe IDraftingHoleTableManager* GetHoleTableManager() {
        IDraftingHoleTableManager* tmp0_rtn = *((IDraftingHoleTableManager**)(this.pPtr));
        // Keeps the handle reachable until the read is done, so it cannot be collected while its
        // native block is still being read.
        GC.KeepAlive(this);
        return tmp0_rtn;
    }
    
    [System.Runtime.CompilerServices.SpecialName()]
    public unsafe IDraftingHoleTableManager* op_MemberSelection() {
        IDraftingHoleTableManager* tmp0_rtn = *((IDraftingHoleTableManager**)(this.pPtr));
        GC.KeepAlive(this);
        return tmp0_rtn;
    }
    
    public unsafe void reset() {
        Module1.ResetHoleTableManager(this.pPtr);
        GC.KeepAlive(this);
    }
    
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
        // True releases through ReleaseNative; false takes the FinalizeNative path instead.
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
