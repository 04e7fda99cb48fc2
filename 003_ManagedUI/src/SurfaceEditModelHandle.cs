/*
 * Wraps a native block whose first pointer-sized field holds the surface-edit model pointer.
 * GetNativeModel and op_MemberSelection both read that field, reset passes the block to Module1,
 * and disposal destroys or releases it.
 */
using System;
using System.Runtime.ExceptionServices;

// *****************************************************************************
//                                                                Public Members
// *****************************************************************************

public sealed partial class SurfaceEditModelHandle : IDisposable
{
  private unsafe NativeLayouts.NativeBlob071* pPtr;

  public unsafe ISurfaceEditUVManager* GetNativeModel()
  {
    // pPtr is read as a pointer to a pointer. The result is whatever model pointer the block holds
    // at the moment of the call.
    ISurfaceEditUVManager* model = *(ISurfaceEditUVManager**)pPtr;
    GC.KeepAlive(this);
    return model;
  }

  public unsafe ISurfaceEditUVManager* op_MemberSelection()
  {
    ISurfaceEditUVManager* model = *(ISurfaceEditUVManager**)pPtr;
    GC.KeepAlive(this);
    return model;
  }

  public unsafe void reset()
  {
    // After this call, later reads return whatever the block then holds.
    Module1.ResetNativeModel(pPtr);
    GC.KeepAlive(this);
  }

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose(bool disposing)
  {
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
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }
}
