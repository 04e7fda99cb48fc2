/*
 * Wraps a native block that begins with the editable sync-method interface pointer. GetSyncMethod
 * and the member-selection operator read that pointer, reset hands the block to a native helper,
 * and Dispose(bool) chooses managed or unmanaged cleanup.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class SyncMethodHandle : IDisposable
{
  private unsafe NativeLayouts.NativeBlob105* pPtr;

  public unsafe ISurfaceRuledLoftedManager.IEditableSyncMethod* GetSyncMethod() {
    NativeLayouts.NativeBlob105* ptr = pPtr;
    // The first 64-bit word of the block is taken as the interface pointer, so the native layout
    // must put it first.
    ISurfaceRuledLoftedManager.IEditableSyncMethod* result = (ISurfaceRuledLoftedManager.IEditableSyncMethod*)*(long*)ptr;
    GC.KeepAlive(this);
    return result;
  }

  [SpecialName]
  public unsafe ISurfaceRuledLoftedManager.IEditableSyncMethod* op_MemberSelection() {
    NativeLayouts.NativeBlob105* ptr = pPtr;
    ISurfaceRuledLoftedManager.IEditableSyncMethod* result = (ISurfaceRuledLoftedManager.IEditableSyncMethod*)*(long*)ptr;
    GC.KeepAlive(this);
    return result;
  }

  public unsafe void reset() {
    NativeModule.ResetSyncMethod(pPtr);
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
