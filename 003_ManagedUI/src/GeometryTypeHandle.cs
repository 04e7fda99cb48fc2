/*
 * Wraps a native block pointer and hands out the editable geometry-type interface pointer stored
 * at the start of that block. Reset and disposal are passed on to native-side and cleanup helpers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class GeometryTypeHandle : IDisposable
{
  private unsafe NativeLayouts.NativeBlob104* pPtr;

  public unsafe ISurfaceRuledLoftedManager.IEditableGeometryType* GetGeometryType() {
    NativeLayouts.NativeBlob104* ptr = pPtr;
    // The block's first 64-bit word is read as the interface pointer, so the native layout must
    // put that pointer first.
    ISurfaceRuledLoftedManager.IEditableGeometryType* result = (ISurfaceRuledLoftedManager.IEditableGeometryType*)*(long*)ptr;
    // Keeps this handle reachable until the read has finished, so it cannot be collected partway
    // through.
    GC.KeepAlive(this);
    return result;
  }

  [SpecialName]
  public unsafe ISurfaceRuledLoftedManager.IEditableGeometryType* op_MemberSelection() {
    NativeLayouts.NativeBlob104* ptr = pPtr;
    ISurfaceRuledLoftedManager.IEditableGeometryType* result = (ISurfaceRuledLoftedManager.IEditableGeometryType*)*(long*)ptr;
    GC.KeepAlive(this);
    return result;
  }

  public unsafe void reset() {
    Module1.ResetGeometryType(pPtr);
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
