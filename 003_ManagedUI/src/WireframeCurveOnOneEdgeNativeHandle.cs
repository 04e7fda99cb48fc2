/*
 * Owns a pointer to a native record whose first slot holds a one-edge manager pointer. GetModel
 * and op_MemberSelection both read that slot, reset passes the record to the native reset routine,
 * and Dispose chooses managed or native teardown.
 */
#nullable enable
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed unsafe partial class WireframeCurveOnOneEdgeNativeHandle : IDisposable
{
   private NativeLayouts.NativeRecord2* pPtr;

   public IWireframeCurveOnOneEdgeManager* GetModel ()
   {
      // Reads the pointer stored at the start of the record, so pPtr must point to a live record
      // here.
      IWireframeCurveOnOneEdgeManager* model = *(IWireframeCurveOnOneEdgeManager**) pPtr;
      GC.KeepAlive(this);
      return model;
   }

   public IWireframeCurveOnOneEdgeManager* op_MemberSelection ()
   {
      IWireframeCurveOnOneEdgeManager* model = *(IWireframeCurveOnOneEdgeManager**) pPtr;
      GC.KeepAlive(this);
      return model;
   }

   public void reset ()
   {
      Module1.ResetOneEdgeModel(pPtr);
      GC.KeepAlive(this);
   }

   [HandleProcessCorruptedStateExceptions]
   protected void Dispose ([MarshalAs (UnmanagedType.U1)]    bool disposing)
   {
      // True routes to DestroyManaged, false to DestroyNative; only one of the two runs.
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
