/*
 * Wraps a native record whose first 8 bytes hold a pointer to an editable rectangular geometry
 * value. GetGeometryPointer and op_MemberSelection both read that value and return it as the typed
 * pointer. reset passes the record to ResetRectangularGeometry. Disposal runs DestroyNative when
 * explicit and FinalizeNative otherwise.
 */
using ZENVEVEL.Interop;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;

public sealed partial class NativeRectangularGeometryHandle : IDisposable {
  private unsafe NativeRecord36* pPtr;
  public unsafe IWireframeRectangularShapesManager.IEditableGeometryType* GetGeometryPointer() {
    // The stored pointer is read as a long, which fixes its size at 8 bytes.
    long* intPtr = (long*) (void*) this.pPtr;
    long num = *intPtr;
    GC.KeepAlive(this);
    return (IWireframeRectangularShapesManager.IEditableGeometryType*) num;
  }

  [SpecialName]
  public unsafe IWireframeRectangularShapesManager.IEditableGeometryType* op_MemberSelection() {
    long* intPtr = (long*) (void*) this.pPtr;
    long num = *intPtr;
    GC.KeepAlive(this);
    return (IWireframeRectangularShapesManager.IEditableGeometryType*) num;
  }

  public unsafe void reset() {
    Module1.ResetRectangularGeometry(this.pPtr);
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
