/*
 * Owns a native rectangular-geometry observer slot. reset hands the slot and a new observer
 * pointer to ResetRectangularGeometryObserver. Explicit disposal calls DestroyNative; the other
 * path calls FinalizeNative.
 */
using ManagedUI.Interop;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;

public sealed partial class NativeRectangularGeometryObserverHandle : IDisposable {
  private unsafe Block16Part78* pPtr;
  public unsafe void reset(RectangularGeometryObserverImpl* ptr) {
    Module1.ResetRectangularGeometryObserver(this.pPtr, ptr);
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
