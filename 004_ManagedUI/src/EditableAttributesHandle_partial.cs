/*
 * Wraps a pointer to a native block whose first pointer-sized slot holds the editable-attributes
 * method pointer. Both accessors read that slot, reset passes the block to a module routine, and
 * Dispose picks between release on dispose and release on finalize.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


public unsafe sealed partial class EditableAttributesHandle : global::System.IDisposable
{
  private global::NativeInterop.NativeSpanJuniper* pPtr;
  
  public ISurfaceFromSolidsManager.IEditableAttributesMethod* GetEditableAttributesModel()
  {
    // Casting the block address to a pointer-to-pointer and dereferencing it reads the first slot;
    // op_MemberSelection below does the same read.
    var retVal = *(ISurfaceFromSolidsManager.IEditableAttributesMethod**) (pPtr + 0);
    global::System.GC.KeepAlive(this);
    return retVal;
  }
  
  [global::System.Runtime.CompilerServices.SpecialName]
  public ISurfaceFromSolidsManager.IEditableAttributesMethod* op_MemberSelection()
  {
    var retVal = *(ISurfaceFromSolidsManager.IEditableAttributesMethod**) (pPtr + 0);
    global::System.GC.KeepAlive(this);
    return retVal;
  }
  
  public void reset()
  {
    global::Module1.ResetEditableAttributes(this.pPtr);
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
