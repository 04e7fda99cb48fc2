/*
 * Wraps a pointer to a native block whose first pointer-sized slot holds the editable text
 * justification model; ReadModel and op_MemberSelection both return that slot, and reset passes
 * the block to a native reset call. TextJustificationViewModelBase creates one per view model,
 * resets it at the end of managed release, then disposes it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

/// <summary>
/// Owns the native pointer to the editable text justification model.
/// </summary>
public sealed unsafe partial class TextJustificationNativeHandle : IDisposable
{
    private NativeLayouts.NativeBlob013* pPtr;

    public IDraftingNoteManager.IEditableTextJustification* ReadModel()
    {
        return *(IDraftingNoteManager.IEditableTextJustification**)this.pPtr;
    }

    [SpecialName]
    public IDraftingNoteManager.IEditableTextJustification* op_MemberSelection()
    {
        return *(IDraftingNoteManager.IEditableTextJustification**)this.pPtr;
    }

    public void reset()
    {
        Module1.ResetTextJustificationModel(this.pPtr);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            this.ReleaseManagedResources();
        }
        else
        {
            this.ReleaseNativeResources();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        // The public Dispose takes only the managed path, then tells the GC not to finalize this
        // instance.
        GC.SuppressFinalize(this);
    }
}
