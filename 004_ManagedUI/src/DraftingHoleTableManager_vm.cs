/*
 * Two wrappers each own a pointer to a native block. The model wrapper reads the manager pointer
 * stored in the first slot of its block, and both wrappers hand their pointer to a Module1 reset
 * routine. Dispose(true) takes DestroyHandle and false takes FinalizeHandle. GC.KeepAlive after
 * each native access keeps the wrapper reachable until that access finishes.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public unsafe sealed partial class HoleTableModelWrapper : IDisposable
{
#region Common Smart Pointer Code
  private NativeInterop.OpaqueBlock32* pPtr;
  public IDraftingHoleTableManager* GetTableManager()
  {
    try
    {
      // Dereferences pPtr as a pointer to a manager pointer, so pPtr must be non-null and point at
      // a valid block.
      return *((IDraftingHoleTableManager**)this.pPtr);
    }
    finally
    {
      GC.KeepAlive(this);
    }
  }
  public IDraftingHoleTableManager* op_MemberSelection()
  {
    try
    {
      return *((IDraftingHoleTableManager**)this.pPtr);
    }
    finally
    {
      GC.KeepAlive(this);
    }
  }
  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    if (disposing)
    {
      this.DestroyHandle();
    }
    else
    {
      this.FinalizeHandle();
    }
  }
  public void Dispose()
  {
    this.Dispose(true);
    // Suppressed only after the handle has been destroyed.
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }
  public void reset()
  {
    Module1.ResetHoleTableManager(this.pPtr);
    GC.KeepAlive(this);
  }
#endregion
}

public unsafe sealed partial class HoleTableObserverWrapper : IDisposable
{
#region Common Smart Pointer Code
  private NativeInterop.NativeRecord107* pPtr;

  public void reset()
  {
    Module1.ResetHoleTableObserver(this.pPtr);
    GC.KeepAlive(this);
  }

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    if (disposing)
    {
      this.DestroyHandle();
    }
    else
    {
      this.FinalizeHandle();
    }
  }
  public void Dispose()
  {
    this.Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }
#endregion
}
