/*
 * Wraps a pointer to a native record that begins with a pointer to a NativeBlockSmall47.
 * op_MemberSelection reads that first slot, reset passes the record to a module routine, and
 * disposal splits between release on dispose and release on finalize.
 */
using System;
using System.Runtime.InteropServices;


public unsafe sealed partial class EditableAttributesProxyObserver : global::System.IDisposable
{
  private global::NativeInterop.NativeRecord071* pPtr;
  
  [global::System.Runtime.CompilerServices.SpecialName]
  public global::ManagedUI.Interop.NativeBlockSmall47* op_MemberSelection()
  {
    // GC.KeepAlive after the read keeps the wrapper reachable until the pointer has been fetched
    // from native memory.
    var retVal = *(global::ManagedUI.Interop.NativeBlockSmall47**) (pPtr + 0);
    global::System.GC.KeepAlive(this);
    return retVal;
  }
  
  public void reset()
  {
    global::Module1.ResetEditableAttributesProxyObserver(this.pPtr);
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
