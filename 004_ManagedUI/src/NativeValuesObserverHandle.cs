/*
 * Owning wrapper around native storage for an entity-values observer. op_MemberSelection supplies
 * the observer pointer that OriginalEntityValueBase detaches, and reset forwards the storage to
 * Module1.ResetValuesObserverPointer. Dispose picks DestroyHandle or FinalizeHandle.
 */
using ManagedUI.Interop;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeValuesObserverHandle : IDisposable
{
    private unsafe NativeInterop.NativeRecord050* pPtr;

    [SpecialName]
    public unsafe NativeBlockSmall26* op_MemberSelection()
    {
        // Dereferences pPtr to get the stored observer pointer, so pPtr must be valid.
        // ReleaseObservers reads it before calling reset.
        NativeBlockSmall26* pPtr2 = *(NativeBlockSmall26**)(this.pPtr);
        GC.KeepAlive(this);
        return pPtr2;
    }

    // Methods

    public unsafe void reset()
    {
        Module1.ResetValuesObserverPointer(pPtr);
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
