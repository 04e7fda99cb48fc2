/*
 * Holds a pointer to a native surface-model observer block. reset passes it to a module routine
 * while the wrapper stays reachable, and Dispose(true) releases through the dispose path and then
 * suppresses finalization.
 */
using System;
using System.Runtime.InteropServices;


public unsafe sealed partial class SurfaceModelObserver : global::System.IDisposable
{
  private global::NativeInterop.NativeBlock0453* pPtr;
  
  public void reset()
  {
    global::Module1.ResetSurfaceModelObserver(this.pPtr);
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
