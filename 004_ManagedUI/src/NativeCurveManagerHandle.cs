/*
 * Owns a pointer to a native block whose first field holds a curve-manager pointer. Both accessors
 * read that field, reset passes the block to Module1.ResetCurveManager, and Dispose chooses
 * ReleaseNative or FinalizeNative.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeCurveManagerHandle : IDisposable
{
    private unsafe NativeInterop.NativeChunkJuniper* pPtr;

    public unsafe IWireframeCurveSliceAlongCurveManager* GetNativeCurveManager()
    {
        // Treats pPtr as a pointer to a pointer and reads its first pointer-sized field, so pPtr
        // must be non-null and valid. KeepAlive holds the handle reachable until the read is done.
        IWireframeCurveSliceAlongCurveManager* pointer = *(IWireframeCurveSliceAlongCurveManager**)this.pPtr;
        GC.KeepAlive(this);
        return pointer;
    }

    [SpecialName]
    public unsafe IWireframeCurveSliceAlongCurveManager* op_MemberSelection()
    {
        IWireframeCurveSliceAlongCurveManager* pointer = *(IWireframeCurveSliceAlongCurveManager**)this.pPtr;
        GC.KeepAlive(this);
        return pointer;
    }

    public unsafe void reset()
    {
        Module1.ResetCurveManager(this.pPtr);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Explicit disposal (true) calls ReleaseNative. The false path calls FinalizeNative instead.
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
