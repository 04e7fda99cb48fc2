/*
 * Owns a native observer slot. reset hands the slot and a new observer pointer to
 * ResetWireframeObserver. Dispose calls DestroyNative when disposal is explicit and FinalizeNative
 * otherwise, and the public Dispose also suppresses finalization.
 */
using ManagedUI.Interop;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;

public sealed partial class NativeModelObserverHandle7 : IDisposable {
  private unsafe Block16Part74* pPtr;
  public unsafe void reset(ModelObserverImpl* ptr) {
    NativeMethods.ResetWireframeObserver(this.pPtr, ptr);
    GC.KeepAlive(this);
  }

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
    if (disposing) {
      this.DestroyNative();
    } else {
      this.FinalizeNative();
    }
  }

  public void Dispose() {
    this.Dispose(true);
    GC.SuppressFinalize((object) this);
    GC.KeepAlive(this);
  }
}
