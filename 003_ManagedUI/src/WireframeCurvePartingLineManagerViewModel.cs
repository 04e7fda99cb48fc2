/*
 * Provides the parting-line counterparts of the one-edge handles. The native handle keeps a record
 * whose first slot holds the parting-line manager pointer, and the observer handle keeps the slot
 * for the view model's native observer. Each reset forwards to its own Module1 routine, and each
 * Dispose calls DestroyManaged when disposing and DestroyNative otherwise.
 */
#nullable enable
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed unsafe partial class WireframeCurvePartingLineNativeHandle : IDisposable
{
   private NativeLayouts.NativeRecord3* pPtr;

   public IWireframeCurvePartingLineManager* GetModel ()
   {
      // Reads the first pointer-sized slot of the record, so pPtr must point to a live record.
      IWireframeCurvePartingLineManager* model = *(IWireframeCurvePartingLineManager**) pPtr;
      GC.KeepAlive(this);
      return model;
   }

   public IWireframeCurvePartingLineManager* op_MemberSelection ()
   {
      IWireframeCurvePartingLineManager* model = *(IWireframeCurvePartingLineManager**) pPtr;
      GC.KeepAlive(this);
      return model;
   }

   public void reset ()
   {
      Module1.ResetPartingLineModel(pPtr);
      GC.KeepAlive(this);
   }

   [HandleProcessCorruptedStateExceptions]
   protected void Dispose ([MarshalAs (UnmanagedType.U1)]    bool disposing)
   {
      if(disposing)
      {
         DestroyManaged();
      }
      else
      {
         DestroyNative();
      }
   }

   public void Dispose ()
   {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
   }
}

public sealed unsafe partial class WireframeCurvePartingLineObserverHandle : IDisposable
{
   private NativeLayouts.Block16Part45* pPtr;

   /// <summary>
   /// Passes the block together with this handle's slot to the native routine; KeepAlive keeps the
   /// handle reachable until that call returns.
   /// </summary>
   public void reset (ManagedUI.Interop.OpaqueBlock117* ptr)
   {
      Module1.ResetPartingLineObserver(pPtr, ptr);
      GC.KeepAlive(this);
   }

   [HandleProcessCorruptedStateExceptions]
   protected void Dispose ([MarshalAs (UnmanagedType.U1)]    bool disposing)
   {
      if(disposing)
      {
         DestroyManaged();
      }
      else
      {
         DestroyNative();
      }
   }

   public void Dispose ()
   {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
   }
}
