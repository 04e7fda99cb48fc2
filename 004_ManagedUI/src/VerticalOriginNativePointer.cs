/*
 * Wraps a native record pointer whose first 64-bit slot holds the editable vertical-origin model
 * pointer. GetNativeModel and op_MemberSelection both return that slot, and reset passes the
 * record to the native release call.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using NativeInterop;

public sealed partial class VerticalOriginNativePointer : IDisposable
{
    private unsafe OpaqueBlock41* pPtr;

    public unsafe IDraftingNoteManager.IEditableVerticalOrigin* GetNativeModel()
    {
        // Reads the first eight bytes at pPtr as an address, so pPtr must be non-null and point at
        // a live record.
        IDraftingNoteManager.IEditableVerticalOrigin* result = (IDraftingNoteManager.IEditableVerticalOrigin*)*(long*)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    [SpecialName]
    public unsafe IDraftingNoteManager.IEditableVerticalOrigin* op_MemberSelection()
    {
        // Same read as GetNativeModel, so both return the identical pointer.
        IDraftingNoteManager.IEditableVerticalOrigin* result = (IDraftingNoteManager.IEditableVerticalOrigin*)*(long*)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    public unsafe void reset()
    {
        // KeepAlive after the call keeps this wrapper reachable until the native release has
        // returned.
        Module1.ReleaseVerticalOriginModel(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DisposeManaged();
        }
        else
        {
            DisposeNative();
        }
    }

    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
