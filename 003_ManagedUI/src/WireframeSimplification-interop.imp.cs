/*
 * Two sealed wrappers over native memory for the curves dialog. NativeSplineCurvesHandle returns
 * the manager pointer stored at the start of its native record, and NativeCurvesObserver points
 * its native block at a given callbacks record. Each one picks its release routine from the flag
 * that Dispose(bool) receives.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

public sealed partial class NativeSplineCurvesHandle : System.IDisposable
{
  private unsafe NativeLayouts.NativeRecord43 *pPtr;

  public unsafe global::IWireframeSplineCurvesManager *GetNativeCurves()
  {
    // The record's first pointer-sized field holds the manager pointer, and op_MemberSelection
    // reads that same field.
    System.IntPtr ptr = *(System.IntPtr *)pPtr;

    System.GC.KeepAlive(this);
    return (global::IWireframeSplineCurvesManager *)ptr;
  }

  [System.Runtime.CompilerServices.SpecialName]
  public unsafe global::IWireframeSplineCurvesManager *op_MemberSelection()
  {
    System.IntPtr ptr = *(System.IntPtr *)pPtr;

    System.GC.KeepAlive(this);
    return (global::IWireframeSplineCurvesManager *)ptr;
  }

  public unsafe void reset()
  {
    Module1.SharedPtr_IWireframeSplineCurvesManager_reset(pPtr);
    System.GC.KeepAlive(this);
  }

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    // True comes from Dispose() and calls ReleasePointer. False calls ReleasePointerOnFinalize.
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

public sealed partial class NativeCurvesObserver : System.IDisposable
{
  private unsafe NativeLayouts.Block16Part85 *pPtr;

  public unsafe void reset(global::ManagedUI.Interop.NativeCurvesObserverCallbacks *ptr)
  {
    // Passes this block and the callbacks pointer to Module1 in one call. KeepAlive holds this
    // wrapper until it returns.
    Module1.SharedPtr_EditableWireframeSplineCurvesOptions_reset(pPtr, ptr);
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
