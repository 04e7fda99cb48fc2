/*
 * Wraps a pointer to a native block whose first pointer-sized slot holds the editable mirror axis
 * model; ReadModel and op_MemberSelection return that same slot, and reset hands the block to a
 * native reset call. Dispose(true) calls the managed release and Dispose(false) the native
 * release.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

/// <summary>
/// Owns the native pointer to the editable mirror axis model.
/// </summary>
public sealed unsafe partial class MirrorAxisNativeHandle : IDisposable
{
    private NativeLayouts.NativeBlob011* pPtr;

    public IDraftingNoteManager.IEditableMirrorAxis* ReadModel()
    {
        return *(IDraftingNoteManager.IEditableMirrorAxis**)this.pPtr;
    }

    [SpecialName]
    public IDraftingNoteManager.IEditableMirrorAxis* op_MemberSelection()
    {
        return *(IDraftingNoteManager.IEditableMirrorAxis**)this.pPtr;
    }

    public void reset()
    {
        Module1.ResetMirrorAxisModel(this.pPtr);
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
        // After Dispose(true), SuppressFinalize stops a finalizer from running for this instance.
        GC.SuppressFinalize(this);
    }
}
