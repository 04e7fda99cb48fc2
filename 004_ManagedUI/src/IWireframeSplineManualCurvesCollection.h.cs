/*
 * Holds a raw pointer to a native block, hands it to a Module1 routine on reset, and sends
 * Dispose(true) to __Dispose and Dispose(false) to __Finalize.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeInterop;

public sealed unsafe partial class NativeManualObserverHandle : IDisposable
{
   private NativeInterop.Blob16C* pPtr;
   public void reset()
   {
      Module1.__IWireframeSplineManualCurvesCollection_delete_ptr_reset(pPtr);
      // Keeps this handle reachable until the native call returns, so the handle cannot be
      // finalized while pPtr is still in use.
      GC.KeepAlive(this);
   }

   [HandleProcessCorruptedStateExceptions]
   protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
   {
      if(disposing) {
         __Dispose();
      }
      else {
         __Finalize();
      }
   }

   // Implement IDisposable.
   // Call Dispose(bool disposing) for cleanup.
   public void Dispose()
   {
      Dispose(true);
      // Suppress finalization.
      System.GC.SuppressFinalize(this);
      GC.KeepAlive(this);
   }
}
