/*
 * Owns a pointer to a native spacing-option block. op_MemberSelection reads the pointer stored in
 * its first field, reset passes the block to Module1.ResetSpacingOption, and Dispose selects the
 * release or finalize path.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeSpacingOptionHandle : IDisposable
{
    private unsafe NativeInterop.NativeRecord087* pPtr;

    [SpecialName]
    public unsafe ManagedUI.Interop.NativeBlockSmall63* op_MemberSelection()
    {
        // Dereferences pPtr as a pointer to a pointer, so pPtr must be non-null. KeepAlive keeps
        // the handle reachable until the read completes.
        ManagedUI.Interop.NativeBlockSmall63* pointer = *(ManagedUI.Interop.NativeBlockSmall63**)this.pPtr;
        GC.KeepAlive(this);
        return pointer;
    }

    public unsafe void reset()
    {
        Module1.ResetSpacingOption(this.pPtr);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// ReleaseNative runs on explicit disposal. FinalizeNative runs when disposing is false.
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
