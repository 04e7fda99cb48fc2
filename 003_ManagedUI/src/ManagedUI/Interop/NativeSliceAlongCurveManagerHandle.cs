using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using ManagedUI.Interop;

public sealed partial class NativeSliceAlongCurveManagerHandle : IDisposable
{
    private unsafe NativeLayouts.NativeRecord6* pPtr;
    /// <summary>
    /// The first field of the native record holds the interface pointer. Dereferencing it returns
    /// the manager without taking ownership.
    /// </summary>
    unsafe public IWireframeCurveSliceAlongCurveManager * GetSliceAlongCurveManager() { return *(IWireframeCurveSliceAlongCurveManager**)pPtr; }
    unsafe public IWireframeCurveSliceAlongCurveManager * op_MemberSelection() { return *(IWireframeCurveSliceAlongCurveManager**)pPtr; }
    public unsafe void reset() { 
      unsafe
      {
// This clears the native model the handle holds. The handle itself stays valid until Dispose.
Module1.ResetSliceAlongCurveManager(pPtr);
}return; }

     /// <summary>
     /// Explicit disposal destroys the native object. The finalizer path uses the separate
     /// finalization routine instead.
     /// </summary>
     protected unsafe void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing) { if(disposing) { DestroyNative(); return; } else { FinalizeNative(); return; }  }
     /// <summary>
     /// Once native resources are released deterministically, finalization is suppressed so they
     /// are not released twice.
     /// </summary>
     public void Dispose() { Dispose(true); GC.SuppressFinalize(this); return; }
}
