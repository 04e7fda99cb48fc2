using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using ManagedUI.Interop;

public sealed partial class NativeSpacingMethodHandle : IDisposable
{
    private unsafe NativeLayouts.NativeRecord5* pPtr;
    /// <summary>
    /// As with the manager handle, the record's first field holds the spacing-method interface
    /// pointer.
    /// </summary>
    unsafe public IWireframeCurveSliceAlongCurveManager.IEditableSpacingMethod * GetSpacingMethod() { return *(IWireframeCurveSliceAlongCurveManager.IEditableSpacingMethod**)pPtr; }
    unsafe public IWireframeCurveSliceAlongCurveManager.IEditableSpacingMethod * op_MemberSelection() { return *(IWireframeCurveSliceAlongCurveManager.IEditableSpacingMethod**)pPtr; }
    public unsafe void reset() { 
      unsafe
      {
// This resets the native spacing method held by the handle. The handle stays usable until Dispose.
Module1.ResetSpacingMethod(pPtr);
}return; }

     /// <summary>
     /// The bool is marshalled as one byte to match the native bool across the C++/CLI boundary.
     /// </summary>
     protected unsafe void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing) { if(disposing) { DestroyNative(); return; } else { FinalizeNative(); return; }  }
     public void Dispose() { Dispose(true); GC.SuppressFinalize(this); return; }
}
