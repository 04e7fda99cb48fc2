/*
 * Owns a pointer to a native block whose first field points at an editable spacing method.
 * GetNativeSpacingMethod and op_MemberSelection both read that field, reset passes the block to
 * Module1.ResetSpacingMethod, and Dispose picks the release or finalize path.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeSpacingMethodHandle : IDisposable
{
    private unsafe NativeInterop.NativeChunkIris* pPtr;

    public unsafe IWireframeCurveSliceAlongCurveManager.IEditableSpacingMethod* GetNativeSpacingMethod()
    {
        // Reads the first pointer-sized field at pPtr, so pPtr must be non-null. KeepAlive stops
        // the handle being collected before the read finishes.
        IWireframeCurveSliceAlongCurveManager.IEditableSpacingMethod* pointer = *(IWireframeCurveSliceAlongCurveManager.IEditableSpacingMethod**)this.pPtr;
        GC.KeepAlive(this);
        return pointer;
    }

    /// <summary>
    /// Returns the same pointer as GetNativeSpacingMethod, read the same way.
    /// </summary>
    [SpecialName]
    public unsafe IWireframeCurveSliceAlongCurveManager.IEditableSpacingMethod* op_MemberSelection()
    {
        IWireframeCurveSliceAlongCurveManager.IEditableSpacingMethod* pointer = *(IWireframeCurveSliceAlongCurveManager.IEditableSpacingMethod**)this.pPtr;
        GC.KeepAlive(this);
        return pointer;
    }

    public unsafe void reset()
    {
        Module1.ResetSpacingMethod(this.pPtr);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// disposing true leads to ReleaseNative, and false leads to FinalizeNative.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.ReleaseNative();
        }
        else
        {
            this.FinalizeNative();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
