/*
 * Intersection counterparts of the flowline wrappers. IntersectionModelHandle dereferences its
 * native block to reach an IWireframeCurveIntersectionManager, and IntersectionModelObserver only
 * resets or releases its own block. Both pass pPtr to Module1 for reset. Both split disposal
 * between DestroyReference on explicit disposal and FinalizeReference otherwise. Each native
 * access is followed by GC.KeepAlive(this), so the object cannot be collected while the pointer is
 * still in use.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
#pragma warning disable 1634, 1691
#pragma warning disable 618, 628
#pragma warning disable 1591

/// <internalonly/>
public sealed unsafe partial class IntersectionModelHandle : IDisposable
{
    /// <summary>
    /// The block's first slot holds the manager pointer. GetNativeModel and op_MemberSelection
    /// return the same value read from there.
    /// </summary>
    private NativeInterop.NativeChunkCedar* pPtr;

    /// <internalonly/>
    public global::IWireframeCurveIntersectionManager* GetNativeModel() { var __ret = *(global::IWireframeCurveIntersectionManager**)pPtr; System.GC.KeepAlive(this); return __ret; }

    /// <internalonly/>
    [SpecialName]
    public global::IWireframeCurveIntersectionManager* op_MemberSelection() { var __ret = *(global::IWireframeCurveIntersectionManager**)pPtr; System.GC.KeepAlive(this); return __ret; }

    /// <internalonly/>
    public void reset() { Module1.ResetIntersectionModel(pPtr); System.GC.KeepAlive(this); }

    [HandleProcessCorruptedStateExceptions]
    /// <internalonly/>
    protected void Dispose(
        [MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Explicit disposal destroys the reference. The false branch, used for finalization, calls
        // FinalizeReference.
        if (disposing)
        {
            DestroyReference();
        }
        else
        {
            FinalizeReference();
        }
    }

    /// <internalonly/>
    public void Dispose()
    {
        Dispose(true);
        // The reference was released just above, so finalization is suppressed to keep the
        // finalization path from running a second time.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

/// <internalonly/>
public sealed unsafe partial class IntersectionModelObserver : IDisposable
{
    /// <summary>
    /// The block type differs from the flowline observer's, but the reset and disposal pattern is
    /// the same.
    /// </summary>
    private NativeInterop.NativeBlock0892* pPtr;

    /// <internalonly/>
    public void reset() { Module1.ResetIntersectionObserver(pPtr); System.GC.KeepAlive(this); }

    [HandleProcessCorruptedStateExceptions]
    /// <internalonly/>
    protected void Dispose(
        [MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DestroyReference();
        }
        else
        {
            FinalizeReference();
        }
    }

    /// <internalonly/>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

#pragma warning restore 1634, 1691
#pragma warning restore 618, 628
