/*
 * Owns the native record for a facet selection; its first pointer-sized slot is the
 * ICADFacetSelection pointer returned by GetSelection and op_MemberSelection. reset passes the
 * record to Module1.ResetNativeFacetSelection, Dispose(true) calls ReleaseOnDispose and suppresses
 * finalization, and Dispose(false) calls ReleaseOnFinalize.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

public sealed partial class NativeFacetSelection : IDisposable
{
    private unsafe NativeLayouts.FacetSelectionNative* pPtr;

    public unsafe ICADFacetSelection* GetSelection()
    {
        var retVal = *(ICADFacetSelection**)this.pPtr;
        GC.KeepAlive(this);
        return retVal;
    }

    [SpecialName]
    public unsafe ICADFacetSelection* op_MemberSelection()
    {
        var retVal = *(ICADFacetSelection**)this.pPtr;
        GC.KeepAlive(this);
        return retVal;
    }

    public unsafe void reset()
    {
        Module1.ResetNativeFacetSelection(this.pPtr);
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
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
