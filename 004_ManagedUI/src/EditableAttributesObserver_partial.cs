/*
 * Holds a pointer to a native observer block. reset hands that block to a module routine and keeps
 * the wrapper reachable until the call returns. Dispose(true) releases through the dispose path,
 * and Dispose(false) releases through the finalize path.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


public unsafe sealed partial class EditableAttributesObserver : global::System.IDisposable
{
  private global::NativeInterop.NativeBlock0443* pPtr;
  
  public void reset()
  {
    global::Module1.ResetEditableAttributesObserver(this.pPtr);
    global::System.GC.KeepAlive(this);
  }
  
  [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
  protected void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
  {
    if (disposing)
    {
      this.ReleaseOnDispose();
    }
    else
    {
      this.ReleaseOnFinalize();
    }
  }
  
  public void Dispose()
  {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }
}
