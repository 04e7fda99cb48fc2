/*
 * Holds a pointer to a small native block whose first 8 bytes store the host's editable project
 * method pointer. GetEditableProjectMethod and op_MemberSelection both read that pointer back.
 * reset clears the slot through Module1 and leaves the block allocated. Dispose frees the block,
 * after which the pointer must no longer be read.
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

public sealed partial class EditableProjectMethodHandle : System.IDisposable
{
  /// <summary>
  /// Both release paths set this to null, so every accessor below must be called only before
  /// Dispose.
  /// </summary>
  private unsafe NativeBlob110* pPtr;

  public unsafe ISurfaceTrimToCurvesManager.IEditableProjectMethod* GetEditableProjectMethod()
  {
    // Reads the editable-method pointer stored in the first 8 bytes of the blob.
    ISurfaceTrimToCurvesManager.IEditableProjectMethod* result = (ISurfaceTrimToCurvesManager.IEditableProjectMethod*)(*(long*)this.pPtr);
    GC.KeepAlive(this);
    return result;
  }

  /// <summary>
  /// Returns exactly what GetEditableProjectMethod returns, read the same way from the block's
  /// first field.
  /// </summary>
  [SpecialName]
  public unsafe ISurfaceTrimToCurvesManager.IEditableProjectMethod* op_MemberSelection()
  {
    ISurfaceTrimToCurvesManager.IEditableProjectMethod* result = (ISurfaceTrimToCurvesManager.IEditableProjectMethod*)(*(long*)this.pPtr);
    GC.KeepAlive(this);
    return result;
  }

  /// <summary>
  /// Clears the stored method pointer only; the block itself stays allocated until Dispose frees
  /// it.
  /// </summary>
  public unsafe void reset()
  {
    Module1.ResetEditableProjectMethodPointer(this.pPtr);
    GC.KeepAlive(this);
  }

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    // disposing is false on the finalizer path; both branches free the block and null pPtr.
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
    GC.SuppressFinalize((object) this);
    GC.KeepAlive(this);
  }
}
