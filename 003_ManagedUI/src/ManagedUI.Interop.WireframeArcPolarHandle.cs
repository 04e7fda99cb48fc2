/*
 * Holds a native block whose first pointer-sized slot is read as an IWireframeArcPolarManager
 * pointer and handed to managed callers. Both getters read that same slot, reset hands the block
 * to Module1.ResetPolarManagerPointer, and Dispose picks one of two release paths.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

#pragma warning disable IDE0060

#nullable enable

public sealed partial class WireframeArcPolarHandle : IDisposable
{
    private unsafe NativeLayouts.NativeBlob120* pPtr;

    public unsafe IWireframeArcPolarManager* GetNativeModel()
    {
        NativeLayouts.NativeBlob120* ptr = pPtr;
        // Reinterprets the block as a pointer to a manager pointer and reads its first slot.
        IWireframeArcPolarManager* result = *(IWireframeArcPolarManager**)ptr;
        GC.KeepAlive(this);
        return result;
    }

    [SpecialName]
    public unsafe IWireframeArcPolarManager* op_MemberSelection()
    {
        NativeLayouts.NativeBlob120* ptr = pPtr;
        IWireframeArcPolarManager* result = *(IWireframeArcPolarManager**)ptr;
        GC.KeepAlive(this);
        return result;
    }

    public unsafe void reset()
    {
        Module1.ResetPolarManagerPointer(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Only one path runs: true calls ReleaseManaged and false calls ReleaseNative, never both.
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
