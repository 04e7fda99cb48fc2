/*
 * Wraps a native record whose first 8 bytes hold a pointer to an editable polygon geometry-type
 * value. GetModelPointer and op_MemberSelection both read that value and return it as the typed
 * pointer. reset passes the record to ResetWireframeModel. Disposal calls DestroyNative when
 * explicit and FinalizeNative otherwise.
 */
using ZENVEVEL.Interop;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;

public sealed partial class NativeWireframeModelHandle : IDisposable {
  private unsafe NativeRecord32* pPtr;
  public unsafe IWireframePolygonManager.IEditableGeometryType* GetModelPointer() {
    // The pointer is read as an 8-byte long and cast back to the typed pointer.
    long* intPtr = (long*) (void*) this.pPtr;
    long num = *intPtr;
    GC.KeepAlive(this);
    return (IWireframePolygonManager.IEditableGeometryType*) num;
  }

  [SpecialName]
  public unsafe IWireframePolygonManager.IEditableGeometryType* op_MemberSelection() {
    long* intPtr = (long*) (void*) this.pPtr;
    long num = *intPtr;
    GC.KeepAlive(this);
    return (IWireframePolygonManager.IEditableGeometryType*) num;
  }

  public unsafe void reset() {
    Module1.ResetWireframeModel(this.pPtr);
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
