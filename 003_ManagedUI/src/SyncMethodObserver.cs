/*
 * Holds a native sync-method observer block pointer. reset forwards it, with a caller-supplied
 * block, to a native helper. Dispose(true) runs managed cleanup, while Dispose(false) runs
 * unmanaged cleanup.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class SyncMethodObserver : IDisposable
{
  private unsafe NativeLayouts.Block16Part12* pPtr;

  public unsafe void reset(ManagedUI.Interop.OpaqueBlock084* ptr) {
    Module1.ResetSyncMethodObserver(pPtr, ptr);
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
