using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;
using ZENVEVEL.Interop;
using NativeLayouts;

public sealed partial class CollectionObserverHandle : System.IDisposable
{
  private unsafe NativeRecord53* pPtr;

  /// <summary>
  /// Wraps the native observer in a freshly allocated 16-byte record and stores it, freeing the
  /// previous record (the observer it held is deleted by the caller first). If the allocation
  /// returns null, pPtr becomes null, and later dereferences through this handle will then fail.
  /// </summary>
  [SpecialName]
  public unsafe CollectionObserverHandle op_Assign(ManagedUI.Interop.CollectionObserverImpl* ptr)
  {
    NativeRecord53* newPtr = null;
    newPtr = (NativeRecord53*)Module1.@new(16ul);
    // The flag is set only after construction returns. If ConstructCollectionObserverRecord
    // throws, the finally block frees the 16 bytes, so a failed construction does not leak the raw
    // allocation.
    bool flag = false;
    try
    {
      if (newPtr != null)
      {
        newPtr = Module1.ConstructCollectionObserverRecord(newPtr, ptr);
        flag = true;
      }
      else
      {
        newPtr = null;
        flag = true;
      }
    }
    finally
    {
      if (!flag)
        Module1.delete((void*)newPtr, 16ul);
    }
    Module1.DeleteBlock(this.pPtr);
    this.pPtr = newPtr;
    // Keeps this handle reachable until the native work above has finished, so a finalizer cannot
    // release pPtr mid-call. The same pattern follows every native access in these types.
    GC.KeepAlive(this);
    return this;
  }

  [SpecialName]
  public unsafe ManagedUI.Interop.CollectionObserverImpl* op_MemberSelection()
  {
    // The first 8 bytes of the record hold the observer pointer. This requires pPtr to be
    // non-null, so it must not be called before a successful op_Assign.
    ManagedUI.Interop.CollectionObserverImpl* result = (ManagedUI.Interop.CollectionObserverImpl*)(*(long*)this.pPtr);
    GC.KeepAlive(this);
    return result;
  }

  public unsafe void reset(ManagedUI.Interop.CollectionObserverImpl* ptr)
  {
    Module1.ResetCollectionObserverRecord(this.pPtr, ptr);
    GC.KeepAlive(this);
  }

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    // On the finalizer path, only native state is released, because other managed objects may
    // already have been collected.
    if (!disposing)
    {
      this.ReleaseNative();
      return;
    }
    else
      this.ReleaseManaged();
  }

  public void Dispose()
  {
    this.Dispose(true);
    // Dispose(true) has already done the finalizer's work, so finalization is skipped.
    GC.SuppressFinalize((object) this);
    GC.KeepAlive(this);
  }
}
