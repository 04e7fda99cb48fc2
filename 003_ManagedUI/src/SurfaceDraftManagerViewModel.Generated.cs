/*
 * Two handles tie a draft-direction host object to managed code. NativeDraftDirectionHandle reads
 * the direction pointer from the first field of its native block and can reset that block, and
 * DraftDirectionObserverHandle resets or releases a native observer record. Both release native
 * resources through Dispose(true), and Dispose() then suppresses finalization.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Windows;

using MCCoreBase.Interop;
using MCCoreBase.Interop.Planes;
using ManagedUI;
using ManagedUI.Interop;
using ZENVEVEL.Interop;

public sealed partial class NativeDraftDirectionHandle
  : IDisposable {

  private unsafe NativeLayouts.NativeBlob066* pPtr;

  /// <summary>
  /// Same result as GetDraftDirection: both read the first pointer-sized field of the block at
  /// pPtr.
  /// </summary>
  public unsafe global::ISurfaceDraftManager.IEditableDraftDirection* op_MemberSelection() {
    global::ISurfaceDraftManager.IEditableDraftDirection* retVal = *(global::ISurfaceDraftManager.IEditableDraftDirection**)pPtr;
    GC.KeepAlive(this);
    return retVal;
  }

  public unsafe global::ISurfaceDraftManager.IEditableDraftDirection* GetDraftDirection() {
    global::ISurfaceDraftManager.IEditableDraftDirection* retVal = *(global::ISurfaceDraftManager.IEditableDraftDirection**)pPtr;
    GC.KeepAlive(this);
    return retVal;
  }
    
  public unsafe void reset() {
    Module1.ResetDraftDirection(this.pPtr);
    GC.KeepAlive(this);
  }

  #region "IDisposable Support"

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose(Boolean disposing) {
    if (disposing) {
      DoDispose();
    } else {
      DoFinalize();
    }
  }

  /** Releases the unmanaged resources allocated by this object.
    */
  public void Dispose() {
    Dispose(true);
    // Resources are released by this point, so finalization is suppressed.
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }

  #endregion
}

public sealed partial class DraftDirectionObserverHandle
  : IDisposable {

  private unsafe NativeLayouts.NativeRecord107* pPtr;

  public unsafe void reset(ManagedUI.Interop.OpaqueBlock045* ptr) {
    // Passes this handle's record and the caller's block to the native observer reset.
    Module1.ResetDraftDirectionObserver(this.pPtr, ptr);
    GC.KeepAlive(this);
  }

  #region "IDisposable Support"

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose(Boolean disposing) {
    if (disposing) {
      DoDispose();
    } else {
      DoFinalize();
    }
  }

  /** Releases the unmanaged resources allocated by this object.
    */
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }

  #endregion
}
