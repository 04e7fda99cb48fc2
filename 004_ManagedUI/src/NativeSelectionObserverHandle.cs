/*
 * Owning wrapper around native storage for a selection-values observer. op_MemberSelection reads
 * the observer pointer for the detach call in SelectionTypeValueBase, and reset passes the storage
 * to Module1.ResetSelectionObserverPointer. Dispose picks DestroyHandle or FinalizeHandle.
 */
using ManagedUI.Interop;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeSelectionObserverHandle : IDisposable
{
    private unsafe NativeInterop.NativeRecord051* pPtr;

    [SpecialName]
    public unsafe NativeBlockSmall27* op_MemberSelection()
    {
        // Reads the pointer stored in pPtr's first slot, so pPtr must still be valid.
        // ReleaseObservers calls this before reset.
        NativeBlockSmall27* pPtr2 = *(NativeBlockSmall27**)(this.pPtr);
        GC.KeepAlive(this);
        return pPtr2;
    }

    // Methods

    public unsafe void reset()
    {
        Module1.ResetSelectionObserverPointer(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.DestroyHandle();
        }
        else
        {
            this.FinalizeHandle();
        }
    }

    #region IDisposable Members

    public void Dispose()
    {
        // Runs the DestroyHandle branch and suppresses finalization.
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    #endregion
}
