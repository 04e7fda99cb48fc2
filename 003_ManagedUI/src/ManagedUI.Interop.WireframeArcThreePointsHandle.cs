/*
 * Holds a native block whose first pointer-sized slot is read as an
 * IWireframeArcThreePointsManager pointer. Both getters return that value, reset passes the block
 * to Module1.ResetThreePointsManagerPointer, and Dispose calls ReleaseManaged or ReleaseNative by
 * its flag.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

#pragma warning disable IDE0060

#nullable enable

public sealed partial class WireframeArcThreePointsHandle : IDisposable
{
    private unsafe NativeLayouts.NativeBlob122* pPtr;

    public unsafe IWireframeArcThreePointsManager* GetNativeModel()
    {
        NativeLayouts.NativeBlob122* ptr = pPtr;
        // The result is whatever the block's first slot holds at the time of the call, not a value
        // taken at construction.
        IWireframeArcThreePointsManager* result = *(IWireframeArcThreePointsManager**)ptr;
        GC.KeepAlive(this);
        return result;
    }

    [SpecialName]
    public unsafe IWireframeArcThreePointsManager* op_MemberSelection()
    {
        NativeLayouts.NativeBlob122* ptr = pPtr;
        IWireframeArcThreePointsManager* result = *(IWireframeArcThreePointsManager**)ptr;
        GC.KeepAlive(this);
        return result;
    }

    public unsafe void reset()
    {
        Module1.ResetThreePointsManagerPointer(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // The flag selects exactly one release path.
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
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
