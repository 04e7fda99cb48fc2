/*
 * Owns a native rectangular observer slot. reset passes the slot and a new observer pointer to
 * ResetRectangularObserver. Explicit disposal calls DestroyNative; otherwise FinalizeNative runs.
 */
using ManagedUI.Interop;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;

public sealed partial class NativeRectangularObserverHandle : IDisposable {
  private unsafe Block16Part79* pPtr;
  public unsafe void reset(RectangularObserverImpl* ptr) {
    Module1.ResetRectangularObserver(this.pPtr, ptr);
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
