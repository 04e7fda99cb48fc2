/*
 * Wraps a native block for an observer of an editable method's model. reset passes a new observer
 * pointer to the block through Module1, and Dispose releases the block by either the managed or
 * the finalizer path.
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

public sealed partial class EditableMethodObserverHandle : System.IDisposable
{
  private unsafe Block16Part17* pPtr;

  public unsafe void reset(OpaqueBlock089* ptr)
  {
    Module1.ResetEditableMethodObserverPointer(this.pPtr, ptr);
    // Keeps this object reachable until the native call returns, so it cannot be collected while
    // pPtr is still in use.
    GC.KeepAlive(this);
  }

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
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
    // Release has already run, so no finalizer needs to run later for this object.
    GC.SuppressFinalize((object) this);
    GC.KeepAlive(this);
  }
}
