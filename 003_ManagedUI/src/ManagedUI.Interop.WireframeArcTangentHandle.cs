/*
 * Holds a native block whose first pointer-sized slot is read as an IWireframeArcTangentManager
 * pointer. GetNativeModel and op_MemberSelection return that same value, reset passes the block to
 * Module1.ResetTangentManagerPointer, and Dispose chooses a release path by its flag.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

#pragma warning disable IDE0060

#nullable enable

public sealed partial class WireframeArcTangentHandle : IDisposable
{
    private unsafe NativeLayouts.NativeBlob121* pPtr;

    public unsafe IWireframeArcTangentManager* GetNativeModel()
    {
        NativeLayouts.NativeBlob121* ptr = pPtr;
        IWireframeArcTangentManager* result = *(IWireframeArcTangentManager**)ptr;
        // Keeps the handle reachable until after the read of its block.
        GC.KeepAlive(this);
        return result;
    }

    [SpecialName]
    public unsafe IWireframeArcTangentManager* op_MemberSelection()
    {
        NativeLayouts.NativeBlob121* ptr = pPtr;
        IWireframeArcTangentManager* result = *(IWireframeArcTangentManager**)ptr;
        GC.KeepAlive(this);
        return result;
    }

    public unsafe void reset()
    {
        Module1.ResetTangentManagerPointer(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
            ReleaseManaged();
        else
        {
            ReleaseNative();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // Dispose(true) has already done the release, so the runtime is told not to finalize this
        // object.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
