/*
 * Two sealed wrappers over native memory for the manual dialog. NativeManualHandle returns the
 * manager pointer stored at the start of its native record, and NativeManualObserver points its
 * native block at a given callbacks record. Each one picks its release routine from the flag that
 * Dispose(bool) receives.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

public sealed partial class NativeManualHandle : System.IDisposable
{
  private unsafe NativeLayouts.NativeRecord46 *pPtr;

  public unsafe global::IWireframeSplineManualManager *GetNativeManual()
  {
    // The record's first pointer-sized field is the manager pointer, and op_MemberSelection reads
    // the same field.
    System.IntPtr ptr = *(System.IntPtr *)pPtr;

    System.GC.KeepAlive(this);
    return (global::IWireframeSplineManualManager *)ptr;
  }

  [System.Runtime.CompilerServices.SpecialName]
  public unsafe global::IWireframeSplineManualManager *op_MemberSelection()
  {
    System.IntPtr ptr = *(System.IntPtr *)pPtr;

    System.GC.KeepAlive(this);
    return (global::IWireframeSplineManualManager *)ptr;
  }

  public unsafe void reset()
  {
    Module1.SharedPtr_IWireframeSplineManualManager_reset(pPtr);
    System.GC.KeepAlive(this);
  }

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    // Dispose() passes true and gets ReleasePointer. A false flag calls ReleasePointerOnFinalize
    // instead.
    if (disposing)
    {
      ReleasePointer();
    }
    else
    {
      ReleasePointerOnFinalize();
    }
  }

  public void Dispose()
  {
    Dispose(true);
    System.GC.SuppressFinalize(this);
    System.GC.KeepAlive(this);
  }
}

public sealed partial class NativeManualObserver : System.IDisposable
{
  private unsafe NativeLayouts.Block16Part88 *pPtr;

  public unsafe void reset(global::ManagedUI.Interop.NativeManualObserverCallbacks *ptr)
  {
    // The native block and the new callbacks pointer go to Module1 together. KeepAlive then holds
    // this wrapper until that call returns.
    Module1.SharedPtr_EditableWireframeSplineManualOptions_reset(pPtr, ptr);
    System.GC.KeepAlive(this);
  }

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    if (disposing)
    {
      ReleasePointer();
    }
    else
    {
      ReleasePointerOnFinalize();
    }
  }

  public void Dispose()
  {
    Dispose(true);
    System.GC.SuppressFinalize(this);
    System.GC.KeepAlive(this);
  }
}
