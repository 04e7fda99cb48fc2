/*
 * Two disposable handles around native records: one returns the editable witness-visible interface
 * stored at the start of its record, the other passes a new block to its observer record through
 * Module1. Disposal picks the release path by how it is reached: an explicit Dispose goes through
 * ReleaseOnDispose, and the finalize path goes through ReleaseOnFinalize.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

using ManagedUI.Interop;

public sealed unsafe partial class NativeWitnessVisibleHandle : IDisposable
{
    private NativeLayouts.NativeBlob027* pPtr;

    public IDraftingSmartDimensionsManager.IEditableWitnessVisible* GetNativeWitnessVisible()
    {
        // Reads the record's first pointer-sized slot as the interface pointer; pPtr must be
        // non-null, because it is dereferenced without a check.
        return *(IDraftingSmartDimensionsManager.IEditableWitnessVisible**)pPtr;
    }

    [SpecialName]
    public IDraftingSmartDimensionsManager.IEditableWitnessVisible* op_MemberSelection()
    {
        return *(IDraftingSmartDimensionsManager.IEditableWitnessVisible**)pPtr;
    }

    public void reset()
    {
        Module1.ResetNativeWitnessVisibleHandle(pPtr);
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

    public void Dispose()
    {
        Dispose(true);
        // Once released here, the object is taken off finalization, so the runtime does not call
        // its finalizer later.
        GC.SuppressFinalize(this);
    }
}

public sealed unsafe partial class WitnessVisibleObserver : IDisposable
{
    private NativeLayouts.NativeRecord83* pPtr;

    public void reset(OpaqueBlock021* ptr)
    {
        Module1.ResetWitnessVisibleObserver(pPtr, ptr);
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

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
