/*
 * Managed wrappers over native drafting note manager storage: the handle exposes the manager
 * pointer held in its block, and the observer wraps a change subscription. Each wrapper calls
 * OnDispose on explicit disposal and OnFinalize when its finalizer runs. Explicit disposal
 * suppresses finalization, so OnFinalize does not follow it.
 */
using System;

public sealed unsafe partial class NativeDraftingNoteManagerHandle : IDisposable
{
    private NativeLayouts.NativeBlob015* pPtr;

    ~NativeDraftingNoteManagerHandle()
    {
        Dispose(false);
    }

    public IDraftingNoteManager* GetDraftingNoteManager()
    {
        // Treats the block's first pointer-sized slot as the manager pointer.
        return *(IDraftingNoteManager**)pPtr;
    }

    /// <summary>
    /// Returns the same pointer as GetDraftingNoteManager.
    /// </summary>
    public IDraftingNoteManager* op_MemberSelection()
    {
        return *(IDraftingNoteManager**)pPtr;
    }

    public void reset()
    {
        Module1.ResetDraftingNoteManager(pPtr);
        // Keeps this object reachable until the native call returns, so the finalizer cannot run
        // while pPtr is in use.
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

public sealed unsafe partial class NativeDraftingNoteManagerObserver : IDisposable
{
    private NativeLayouts.NativeRecord71* pPtr;

    ~NativeDraftingNoteManagerObserver()
    {
        Dispose(false);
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

    public void reset(ManagedUI.Interop.OpaqueBlock009* ptr)
    {
        // Passes this observer's block and the new subscription block to Module1; KeepAlive guards
        // pPtr for the length of the call.
        Module1.ResetDraftingNoteManagerObserver(pPtr, ptr);
        GC.KeepAlive(this);
    }
}
