/*
 * Two disposable managed wrappers around native blocks: FlowlineModelHandle reaches an
 * IWireframeCurveFlowlineManager through its block, and FlowlineModelObserver holds a second
 * block. Each passes its block to a Module1 reset call and sends Dispose down one of two paths
 * chosen by the disposing flag. Every member that uses pPtr ends with GC.KeepAlive(this), so the
 * wrapper stays reachable until the native access is finished.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
#pragma warning disable 1634, 1691
#pragma warning disable 618, 628
#pragma warning disable 1591

/// <internalonly/>
public sealed unsafe partial class FlowlineModelHandle : IDisposable
{
    /// <summary>
    /// GetNativeModel and op_MemberSelection read the first pointer-sized slot of this block as the
    /// manager pointer and return that pointer, not the block address.
    /// </summary>
    private NativeInterop.NativeChunkBirch* pPtr;

    /// <internalonly/>
    public global::IWireframeCurveFlowlineManager* GetNativeModel() { var __ret = *(global::IWireframeCurveFlowlineManager**)pPtr; System.GC.KeepAlive(this); return __ret; }

    /// <internalonly/>
    [SpecialName]
    public global::IWireframeCurveFlowlineManager* op_MemberSelection() { var __ret = *(global::IWireframeCurveFlowlineManager**)pPtr; System.GC.KeepAlive(this); return __ret; }

    /// <internalonly/>
    public void reset() { Module1.ResetFlowlineModel(pPtr); System.GC.KeepAlive(this); }

    [HandleProcessCorruptedStateExceptions]
    /// <internalonly/>
    protected void Dispose(
        [MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // True arrives from the public Dispose and calls DestroyReference; false is the
        // finalization path and calls FinalizeReference instead.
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
        // The reference has already been released by Dispose(true), so the runtime is told not to
        // finalize this object as well.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

}

/// <internalonly/>
public sealed unsafe partial class FlowlineModelObserver : IDisposable
{
    private NativeInterop.NativeBlock088* pPtr;

    /// <internalonly/>
    public void reset() { Module1.ResetFlowlineObserver(pPtr); System.GC.KeepAlive(this); }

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
