/*
 * Wraps a pointer to a native block whose first slot holds the ISurfaceFromSolidsManager pointer.
 * GetNativeModel and op_MemberSelection make the same read of that slot, reset hands the block to
 * a module routine, and Dispose routes to release on dispose or release on finalize.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


public unsafe sealed partial class SurfaceModelHandle : global::System.IDisposable
{
  private global::NativeInterop.NativeSpanKestrel* pPtr;
  
  public ISurfaceFromSolidsManager* GetNativeModel()
  {
    var retVal = *(ISurfaceFromSolidsManager**) (pPtr + 0);
    // KeepAlive keeps the wrapper reachable until the pointer has been read from native memory.
    global::System.GC.KeepAlive(this);
    return retVal;
  }
  
  [global::System.Runtime.CompilerServices.SpecialName]
  public ISurfaceFromSolidsManager* op_MemberSelection()
  {
    var retVal = *(ISurfaceFromSolidsManager**) (pPtr + 0);
    global::System.GC.KeepAlive(this);
    return retVal;
  }
  
  public void reset()
  {
    global::Module1.ResetSurfaceModel(this.pPtr);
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
