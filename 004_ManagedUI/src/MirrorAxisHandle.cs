/*
 * Wraps a pointer to a native block whose first field holds an IEditableMirrorAxis pointer,
 * exposes it through two accessors, resets it natively, and releases it by a managed or native
 * path depending on how disposal is reached.
 */
using System;
using System.Runtime.ExceptionServices;

unsafe public sealed partial class MirrorAxisHandle : IDisposable
{
    private NativeInterop.OpaqueBlock38* pPtr;

    public IDraftingNoteManager.IEditableMirrorAxis* GetAxis()
    {
        return *(IDraftingNoteManager.IEditableMirrorAxis**)pPtr;
    }

    public IDraftingNoteManager.IEditableMirrorAxis* op_MemberSelection()
    {
        return *(IDraftingNoteManager.IEditableMirrorAxis**)pPtr;
    }

    public void reset()
    {
        Module1.ResetMirrorAxisHandle(pPtr);
        // Keeps the handle alive until the native reset has finished, so the finalizer cannot
        // release pPtr during the call.
        GC.KeepAlive(this);
    }

    ~MirrorAxisHandle()
    {
        Dispose(false);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            ReleaseAxisManaged();
        }
        else
        {
            ReleaseAxisNative();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
