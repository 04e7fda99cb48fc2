/*
 * Owns the pointer to a native record whose first field holds the line-endpoints manager pointer.
 * Both accessors return that field, and reset and Dispose act on the record.
 */
using System;
using NativeLayouts;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

public sealed partial class LineEndpointsManagerHandle: IDisposable
{
    private unsafe NativeRecord14 * pPtr;
    /// <summary>
    /// Reads the first eight bytes at pPtr as the manager pointer, so the record must hold that
    /// pointer at offset zero and pPtr must be non-null.
    /// </summary>
    public unsafe IWireframeLineEndpointsManager * GetNativeModel() { IWireframeLineEndpointsManager* ret = (IWireframeLineEndpointsManager*)(*(long*)pPtr); GC.KeepAlive(this); return ret; }
    /// <summary>
    /// Returns the same value as GetNativeModel.
    /// </summary>
    [SpecialName]
    public unsafe IWireframeLineEndpointsManager * op_MemberSelection() { IWireframeLineEndpointsManager* ret = (IWireframeLineEndpointsManager*)(*(long*)pPtr); GC.KeepAlive(this); return ret; }
    public unsafe void reset()
    {
        Module1.ResetEndpointsManager(pPtr);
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
