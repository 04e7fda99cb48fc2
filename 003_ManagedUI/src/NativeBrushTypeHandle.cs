/*
 * Owns a native record whose first pointer-sized slot holds an editable brush type pointer, which
 * GetBrushType and op_MemberSelection both read. reset hands the record to
 * Module1.ResetNativeBrushTypeHandle, Dispose(true) releases it through ReleaseOnDispose and
 * suppresses finalization, and Dispose(false) uses ReleaseOnFinalize.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

public sealed partial class NativeBrushTypeHandle : IDisposable
{
    private unsafe NativeLayouts.BrushTypeNative* pPtr;

    public unsafe ICADFacetSelection.IEditableBrushType* GetBrushType()
    {
        var retVal = *(ICADFacetSelection.IEditableBrushType**)this.pPtr;
        GC.KeepAlive(this);
        return retVal;
    }

    [SpecialName]
    public unsafe ICADFacetSelection.IEditableBrushType* op_MemberSelection()
    {
        var retVal = *(ICADFacetSelection.IEditableBrushType**)this.pPtr;
        GC.KeepAlive(this);
        return retVal;
    }

    public unsafe void reset()
    {
        Module1.ResetNativeBrushTypeHandle(this.pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            ReleaseOnDispose();
        }
        else
        {
            ReleaseOnFinalize();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // The release has already run, so finalization is no longer needed for this object.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
