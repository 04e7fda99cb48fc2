/*
 * Wraps a native pointer to a collection observer. op_MemberSelection reads the pointer stored at
 * the start of the native block, and reset passes the block to Module1.ResetCollectionObserver.
 * Dispose routes to OnDispose on explicit calls and to OnFinalize otherwise.
 */
using ManagedUI.Interop;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public unsafe sealed partial class CollectionObserverHandle : IDisposable
{
    private NativeInterop.NativeRecord093* pPtr;

    // Public
    #region Public

    [SpecialName()]
    public ManagedUI.Interop.NativeBlockSmall69* op_MemberSelection()
    {
        // Reads the first pointer-sized field of the block that pPtr points to, so the caller gets
        // that inner pointer rather than pPtr itself.
        var op_MemberSelection = *(ManagedUI.Interop.NativeBlockSmall69**)pPtr;
        GC.KeepAlive(this);
        return op_MemberSelection;
    }

    public void reset()
    {
        Module1.ResetCollectionObserver(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.OnDispose();
        }
        else
        {
            this.OnFinalize();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
    #endregion
}
