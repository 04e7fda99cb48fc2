/*
 * Holds a native observer block pointer for the manager model. reset forwards it, with a
 * caller-given block, to a native helper. Dispose(true) runs managed cleanup, and Dispose(false)
 * runs unmanaged cleanup.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class ModelObserverHandle16 : IDisposable
{
  private unsafe NativeLayouts.Block16Part13* pPtr;

  public unsafe void reset(ManagedUI.Interop.OpaqueBlock085* ptr) {
    NativeModule.ResetModelObserver(pPtr, ptr);
    GC.KeepAlive(this);
  }

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
    if (!disposing) {
      DisposeUnmanaged();
    }
    else {
      DisposeManaged();
    }
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }
}
