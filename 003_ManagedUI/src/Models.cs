/*
 * Managed handles around native memory blocks. The geometry-type handle reads the host model
 * pointer stored at the start of its block and resets it through Module1. Both handles pick
 * ReleaseOnDispose or ReleaseOnFinalize by the disposing flag.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class DraftGeometryTypeHandle : IDisposable
{
    private unsafe NativeLayouts.NativeBlob068* pPtr;

    public unsafe ISurfaceDraftManager.IEditableGeometryType* GetNativeModel()
    {
        // The block's first eight bytes hold the model pointer, read as a 64-bit value and cast
        // back to the interface pointer.
        var returnValue = (ISurfaceDraftManager.IEditableGeometryType*)*(long*)(pPtr + 0);
        GC.KeepAlive(this);
        return returnValue;
    }

    [SpecialName]
    public unsafe ISurfaceDraftManager.IEditableGeometryType* op_MemberSelection()
    {
        // Same read as GetNativeModel, under the operator-style name.
        var returnValue = (ISurfaceDraftManager.IEditableGeometryType*)*(long*)(pPtr + 0);
        GC.KeepAlive(this);
        return returnValue;
    }

    public unsafe void reset()
    {
        // Hands the block to Module1 to reset; the view model calls this during CleanUp.
        Module1.ResetDraftGeometryTypeHandle(pPtr);
        GC.KeepAlive(this);
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // An explicit Dispose takes the dispose path; a false flag takes the finalize path.
        if (disposing)
        {
            ReleaseOnDispose();
        }
        else
        {
            ReleaseOnFinalize();
        }
    }
}

public sealed partial class DraftGeometryTypeObserverHandle : IDisposable
{
    private unsafe NativeLayouts.NativeRecord109* pPtr;

    public unsafe void reset(ManagedUI.Interop.OpaqueBlock047* ptr)
    {
        // Passes both the owned block and the new observer pointer to Module1.
        Module1.ResetDraftGeometryTypeObserverHandle(pPtr, ptr);
        GC.KeepAlive(this);
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
}
