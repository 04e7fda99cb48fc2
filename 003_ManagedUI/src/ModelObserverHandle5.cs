/*
 * Wraps a native model-observer pointer. reset passes a new target to NativeModule, and disposal
 * either destroys or only releases the native side, depending on whether it is reached through
 * Dispose.
 */
using System;
using System.Runtime.ExceptionServices;

// *****************************************************************************
//                                                                Public Members
// *****************************************************************************

public sealed partial class ModelObserverHandle5 : IDisposable
{
  private unsafe NativeLayouts.NativeRecord112* pPtr;

  public unsafe void reset(ManagedUI.Interop.OpaqueBlock050* ptr)
  {
    NativeModule.ResetModelObserver(pPtr, ptr);
    GC.KeepAlive(this);
  }

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose(bool disposing)
  {
    // Explicit disposal calls Destroy; the other path calls Release.
    if (disposing)
    {
      Destroy();
    }
    else
    {
      Release();
    }
  }

  public void Dispose()
  {
    Dispose(true);
    // Called after Destroy, so the runtime will not finalize this object afterwards.
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }
}
