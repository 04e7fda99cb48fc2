/*
 * Lends out a host trim-to-curves manager pointer held in the first field of a native block.
 * GetManager and op_MemberSelection both read that field, reset clears it, and Dispose frees the
 * block and nulls pPtr, so reads must come before Dispose.
 */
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

public sealed partial class TrimManagerHandle : System.IDisposable
{
  private unsafe NativeBlob111* pPtr;

  public unsafe ISurfaceTrimToCurvesManager* GetManager()
  {
    // Reads the manager pointer from the first 8 bytes of the blob. It is the same value
    // op_MemberSelection returns.
    ISurfaceTrimToCurvesManager* result = (ISurfaceTrimToCurvesManager*)(*(long*)this.pPtr);
    // Keeps the handle reachable until the read of its block has finished.
    GC.KeepAlive(this);
    return result;
  }

  [SpecialName]
  public unsafe ISurfaceTrimToCurvesManager* op_MemberSelection()
  {
    ISurfaceTrimToCurvesManager* result = (ISurfaceTrimToCurvesManager*)(*(long*)this.pPtr);
    GC.KeepAlive(this);
    return result;
  }

  public unsafe void reset()
  {
    Module1.ResetTrimManagerPointer(this.pPtr);
    GC.KeepAlive(this);
  }

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    // False takes the finalizer path through ReleaseNative; it deletes the block just as
    // ReleaseManaged does.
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
    // The block is already freed, so there is no need for the finalizer to run.
    GC.SuppressFinalize((object) this);
    GC.KeepAlive(this);
  }
}
