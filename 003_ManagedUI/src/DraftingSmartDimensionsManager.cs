/*
 * Two handle classes each own a native block. The first stores a drafting smart dimensions manager
 * pointer in its block's first slot and hands it out. The second holds a model observer. Each can
 * reset its block in place, and each releases the block through an explicit or a non-explicit
 * path, depending on how disposal began.
 */
using System;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

public sealed unsafe partial class DraftingSmartDimensionsManagerHandle : IDisposable {
  private NativeBlob028* pPtr;
  public IDraftingSmartDimensionsManager* GetManager() {
    // Reads the manager pointer from the block's first pointer-sized slot.
    var ret = *(IDraftingSmartDimensionsManager**)pPtr;
    GC.KeepAlive(this);
    return ret;
  }
  [System.Runtime.CompilerServices.SpecialName]
  public IDraftingSmartDimensionsManager* op_MemberSelection() {
    var ret = *(IDraftingSmartDimensionsManager**)pPtr;
    GC.KeepAlive(this);
    return ret;
  }
  public void reset() {
    Module1.ResetDraftingSmartDimensionsManagerHandle(this.pPtr);
    GC.KeepAlive(this);
  }
  [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
    if (disposing) {
      ReleaseOnDispose();
    } else {
      ReleaseOnFinalize();
    }
  }
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }
}
public sealed unsafe partial class NativeModelObserverHandle5 : IDisposable {
  private NativeRecord84* pPtr;
  public void reset(OpaqueBlock022* ptr) {
    Module1.ResetNativeModelObserverHandle5(this.pPtr, ptr);
    GC.KeepAlive(this);
  }
  [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
    if (disposing) {
      ReleaseOnDispose();
    } else {
      ReleaseOnFinalize();
    }
  }
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }
}
