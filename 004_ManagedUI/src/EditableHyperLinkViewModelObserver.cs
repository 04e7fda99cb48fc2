/*
 * Wraps three native records behind sealed handle classes so that managed code can reach an
 * observer pointer, reset the record through Module1, and release it through the standard dispose
 * pattern. Each handle keeps a single raw record pointer, and every member that touches that
 * pointer ends with GC.KeepAlive(this). Dispose(bool) sends true to DisposeManagedResources and
 * false to FinalizeUnmanagedResources. The public Dispose() takes the true path and then
 * suppresses the finalizer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;

public sealed partial class NoteTypeValuesObserverHandle : IDisposable
{
    #region My Fields
    /// <summary>
    /// Raw native record on which op_MemberSelection and reset act; nothing in this class checks it
    /// for null.
    /// </summary>
    private unsafe NativeInterop.NativeRecord035* pPtr;
    #endregion My Fields

    #region My Methods
    /// <summary>
    /// The first field of the record holds the observer pointer that is passed to
    /// Module1.RemoveObserver.
    /// </summary>
    [SpecialName]
    public unsafe NativeBlockSmall11* op_MemberSelection()
    {
        // The record pointer is reinterpreted as a pointer to a pointer, so only its leading
        // pointer-sized field is read.
        var result = *(NativeBlockSmall11**)pPtr;
        // Keeps the handle reachable until the read finishes, so a finalizer cannot release the
        // record while it is still being dereferenced.
        GC.KeepAlive(this);
        return result;
    }

    public unsafe void reset()
    {
        // Module1 performs the reset on the record; the handle itself changes no state here.
        Module1.ResetNoteTypeValuesObserverPointer(pPtr);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// The true path runs from Dispose(); the false path is meant for finalization and goes to
    /// FinalizeUnmanagedResources instead.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposeManagedResources)
    {
        if (disposeManagedResources)
        {
            DisposeManagedResources();
        }
        else
        {
            FinalizeUnmanagedResources();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // Called after managed disposal so that the runtime does not later run the finalizer path
        // on the same record.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
    #endregion My Methods
}

public sealed partial class DraftingNoteManagerObserverHandle : IDisposable
{
    #region My Fields
    /// <summary>
    /// Record that reset passes to Module1.ResetDraftingNoteManagerObserverPointer.
    /// </summary>
    private unsafe NativeInterop.NativeRecord117* pPtr;
    #endregion My Fields

    #region My Methods
    public unsafe void reset()
    {
        Module1.ResetDraftingNoteManagerObserverPointer(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposeManagedResources)
    {
        if (disposeManagedResources)
        {
            DisposeManagedResources();
        }
        else
        {
            FinalizeUnmanagedResources();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
    #endregion My Methods
}

public sealed partial class EditableNoteTypeObserverHandle : IDisposable
{
    #region My Fields
    /// <summary>
    /// Record that reset passes to Module1.ResetEditableNoteTypeObserverPointer.
    /// </summary>
    private unsafe NativeInterop.NativeRecord114* pPtr;
    #endregion My Fields

    #region My Methods
    public unsafe void reset()
    {
        Module1.ResetEditableNoteTypeObserverPointer(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposeManagedResources)
    {
        if (disposeManagedResources)
        {
            DisposeManagedResources();
        }
        else
        {
            FinalizeUnmanagedResources();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
    #endregion My Methods
}
