/*
 * Same handle shape as the endpoints handle, for the parallel-line manager. Both accessors return
 * the pointer at the start of the native record, and reset and Dispose act on the record.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

public sealed partial class ParallelLineManagerHandle: IDisposable
{
    private unsafe NativeRecord23 * pPtr;
    /// <summary>
    /// pPtr is dereferenced directly as a 64-bit value, so it must be non-null and point to a
    /// record whose first field is the manager pointer.
    /// </summary>
    public unsafe IWireframeLineParallelManager * GetNativeModel() { IWireframeLineParallelManager* ret = (IWireframeLineParallelManager*)(*(long*)pPtr); GC.KeepAlive(this); return ret; }
    [SpecialName]
    public unsafe IWireframeLineParallelManager * op_MemberSelection() { IWireframeLineParallelManager* ret = (IWireframeLineParallelManager*)(*(long*)pPtr); GC.KeepAlive(this); return ret; }
    public unsafe void reset()
    {
        Module1.ResetParallelManager(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ReleaseNativePointer();
        }
        else
        {
            FinalizeNativePointer();
        }
    }
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
