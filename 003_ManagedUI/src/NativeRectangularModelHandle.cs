/*
 * Wraps a native record whose first 8 bytes hold a pointer to the rectangular-shapes manager.
 * GetRectangularModelPointer and op_MemberSelection both return that value as the manager pointer.
 * reset passes the record to ResetRectangularModel. Disposal calls DestroyNative when explicit and
 * FinalizeNative otherwise.
 */
using ZENVEVEL.Interop;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;

public sealed partial class NativeRectangularModelHandle : IDisposable {
  private unsafe NativeRecord37* pPtr;
  public unsafe IWireframeRectangularShapesManager* GetRectangularModelPointer() {
    // The pointer is read as an 8-byte long and cast back to the manager type.
    long* intPtr = (long*) (void*) this.pPtr;
    long num = *intPtr;
    GC.KeepAlive(this);
    return (IWireframeRectangularShapesManager*) num;
  }

  [SpecialName]
  public unsafe IWireframeRectangularShapesManager* op_MemberSelection() {
    long* intPtr = (long*) (void*) this.pPtr;
    long num = *intPtr;
    GC.KeepAlive(this);
    return (IWireframeRectangularShapesManager*) num;
  }

  public unsafe void reset() {
    Module1.ResetRectangularModel(this.pPtr);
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
