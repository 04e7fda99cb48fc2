/*
 * Wraps a pointer to a native block whose first pointer-sized slot holds the editable draw
 * direction model; ReadModel and op_MemberSelection return that same slot, and reset passes the
 * block to a native reset call. DrawDirectionViewModelBase creates one per view model, resets it
 * at the end of its managed release, and then disposes it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

/// <summary>
/// Owns the native pointer to the editable draw direction model.
/// </summary>
public sealed unsafe partial class DrawDirectionNativeHandle : IDisposable
{
    private NativeLayouts.NativeBlob008* pPtr;

    public IDraftingNoteManager.IEditableDrawDirection* ReadModel()
    {
        return *(IDraftingNoteManager.IEditableDrawDirection**)this.pPtr;
    }

    [SpecialName]
    public IDraftingNoteManager.IEditableDrawDirection* op_MemberSelection()
    {
        return *(IDraftingNoteManager.IEditableDrawDirection**)this.pPtr;
    }

    public void reset()
    {
        Module1.ResetDrawDirectionModel(this.pPtr);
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
        // Dispose(true) takes only the managed release path; SuppressFinalize then keeps a
        // finalizer from running for this instance.
        GC.SuppressFinalize(this);
    }
}
