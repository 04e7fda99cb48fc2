/*
 * Wraps a native block whose first eight bytes hold the surface-ruled-lofted manager interface
 * pointer. GetManager and the member-selection operator both read that pointer, and reset forwards
 * to a native helper.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class SurfaceRuledLoftedManagerHandle : IDisposable
{
  private unsafe NativeLayouts.NativeBlob106* pPtr;

  public unsafe ISurfaceRuledLoftedManager* GetManager() {
    NativeLayouts.NativeBlob106* ptr = pPtr;
    // The block's first 64-bit word is reinterpreted directly as the manager pointer.
    ISurfaceRuledLoftedManager* result = (ISurfaceRuledLoftedManager*)*(long*)ptr;
    GC.KeepAlive(this);
    return result;
  }

  [SpecialName]
  public unsafe ISurfaceRuledLoftedManager* op_MemberSelection() {
    // Same read as GetManager.
    NativeLayouts.NativeBlob106* ptr = pPtr;
    ISurfaceRuledLoftedManager* result = (ISurfaceRuledLoftedManager*)*(long*)ptr;
    GC.KeepAlive(this);
    return result;
  }

  public unsafe void reset() {
    // Passes the block pointer itself, not the interface pointer, to the native reset.
    Module1.ResetSurfaceRuledLoftedManager(pPtr);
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
