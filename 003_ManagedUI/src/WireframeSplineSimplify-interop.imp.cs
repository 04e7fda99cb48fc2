/*
 * Two sealed wrappers over native memory for the simplify manager. NativeSimplifyHandle returns
 * the manager pointer kept at the start of its native record, and NativeSimplifyObserver points
 * its native block at a given callbacks record. Each one picks its release routine from the flag
 * that Dispose(bool) receives.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

public sealed partial class NativeSimplifyHandle : System.IDisposable
{
  private unsafe NativeLayouts.NativeRecord49 *pPtr;

  public unsafe global::IWireframeSplineSimplifyManager *GetNativeSimplify()
  {
    // The first pointer-sized field of the record is the manager pointer, and op_MemberSelection
    // returns the same value.
    System.IntPtr ptr = *(System.IntPtr *)pPtr;

    System.GC.KeepAlive(this);
    return (global::IWireframeSplineSimplifyManager *)ptr;
  }

  [System.Runtime.CompilerServices.SpecialName]
  public unsafe global::IWireframeSplineSimplifyManager *op_MemberSelection()
  {
    System.IntPtr ptr = *(System.IntPtr *)pPtr;

    System.GC.KeepAlive(this);
    return (global::IWireframeSplineSimplifyManager *)ptr;
  }

  public unsafe void reset()
  {
    Module1.SharedPtr_IWireframeSplineSimplifyManager_reset(pPtr);
    System.GC.KeepAlive(this);
  }

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    // Dispose() passes true and gets ReleasePointer. A false flag calls ReleasePointerOnFinalize.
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

public sealed partial class NativeSimplifyObserver : System.IDisposable
{
  private unsafe NativeLayouts.Block16Part91 *pPtr;

  public unsafe void reset(global::ManagedUI.Interop.NativeSimplifyObserverCallbacks *ptr)
  {
    // Hands this block and the callbacks pointer to Module1 together. KeepAlive holds this wrapper
    // until the call returns.
    Module1.SharedPtr_WireframeSplineSimplifyObserver_reset(pPtr, ptr);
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
