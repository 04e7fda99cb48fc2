/*
 * Wraps a native block whose first pointer-sized slot holds the IWireframeSplineManualManager
 * pointer. Both accessors read that slot, reset passes the block to a Module1 routine, and
 * disposal goes to __Dispose or __Finalize depending on the caller.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeInterop;

public sealed unsafe partial class NativeManualManagerHandle : IDisposable
{
   private NativeInterop.NativeRecord020* pPtr;
   public global::IWireframeSplineManualManager* GetNativeHandle()
   {
      // Reads pPtr as a pointer to a pointer, so the manager pointer is whatever the block stores
      // at offset zero; a null pPtr faults here.
      global::IWireframeSplineManualManager* __ret = * (global::IWireframeSplineManualManager**) pPtr;
      GC.KeepAlive(this);
      return __ret;
   }

   [System.Runtime.CompilerServices.SpecialNameAttribute()]
   public global::IWireframeSplineManualManager* op_MemberSelection()
   {
      // Returns exactly the same value as GetNativeHandle.
      global::IWireframeSplineManualManager* __ret = * (global::IWireframeSplineManualManager**) pPtr;
      GC.KeepAlive(this);
      return __ret;
   }

   public void reset()
   {
      Module1.__IWireframeSplineManualManager_delete_ptr_reset(pPtr);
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
