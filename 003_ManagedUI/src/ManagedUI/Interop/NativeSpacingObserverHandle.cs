using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using ManagedUI.Interop;

public sealed partial class NativeSpacingObserverHandle : IDisposable
{
    private unsafe NativeLayouts.Block16Part47* pPtr;
    /// <summary>
    /// This swaps the native spacing observer for the given block.
    /// </summary>
    public  unsafe void reset(ManagedUI.Interop.OpaqueBlock119 * ptr) { Module1.ResetSpacingObserver(this.pPtr, ptr); return; }
     protected unsafe void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing) { if(disposing) { DestroyNative(); return; } else { FinalizeNative(); return; }  }
     public void Dispose() { Dispose(true); GC.SuppressFinalize(this); return; }
}
