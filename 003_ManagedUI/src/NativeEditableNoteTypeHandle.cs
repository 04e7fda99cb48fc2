/*
 * Managed wrappers over native editable note type storage: the handle exposes the value pointer
 * held in its block, and the observer wraps a change subscription on it. Each wrapper calls
 * OnDispose when disposed explicitly and OnFinalize from its finalizer. Explicit disposal
 * suppresses finalization, so OnFinalize does not follow it.
 */
using System;

public sealed unsafe partial class NativeEditableNoteTypeHandle : IDisposable
{
    private NativeLayouts.NativeBlob012* pPtr;

    ~NativeEditableNoteTypeHandle()
    {
        Dispose(false);
    }

    public IDraftingNoteManager.IEditableNoteType* GetEditableNoteType()
    {
        // Treats the block's first pointer-sized slot as the editable note type pointer;
        // op_MemberSelection returns the same.
        return *(IDraftingNoteManager.IEditableNoteType**)pPtr;
    }

    public IDraftingNoteManager.IEditableNoteType* op_MemberSelection()
    {
        return *(IDraftingNoteManager.IEditableNoteType**)pPtr;
    }

    public void reset()
    {
        Module1.ResetEditableNoteType(pPtr);
        // Keeps this object reachable until the native reset returns, so the finalizer cannot run
        // mid-call.
        GC.KeepAlive(this);
    }

    private void Dispose(bool disposing)
    {
        if (disposing)
        {
            OnDispose();
        }
        else
        {
            OnFinalize();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}

public sealed unsafe partial class NativeEditableNoteTypeObserver : IDisposable
{
    private NativeLayouts.NativeRecord68* pPtr;

    ~NativeEditableNoteTypeObserver()
    {
        Dispose(false);
    }

    public void reset(ManagedUI.Interop.OpaqueBlock006* ptr)
    {
        // Hands both this observer's block and the new subscription block to Module1, with pPtr
        // kept alive for the call.
        Module1.ResetEditableNoteTypeObserver(pPtr, ptr);
        GC.KeepAlive(this);
    }

    private void Dispose(bool disposing)
    {
        if (disposing)
        {
            OnDispose();
        }
        else
        {
            OnFinalize();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
