/*
 * Wraps a pointer to a native block whose first field holds an IEditableHorizontalOrigin pointer,
 * with a native reset and a release path that depends on whether disposal is explicit or comes
 * from the finalizer.
 */
using System;
using System.Runtime.ExceptionServices;

unsafe public sealed partial class HorizontalOriginHandle : IDisposable
{
    private NativeInterop.OpaqueBlock36* pPtr;

    /// <summary>
    /// GetOrigin and op_MemberSelection read the same first field of the block, so both return the
    /// same pointer.
    /// </summary>
    public IDraftingNoteManager.IEditableHorizontalOrigin* GetOrigin()
    {
        return *(IDraftingNoteManager.IEditableHorizontalOrigin**)pPtr;
    }

    public IDraftingNoteManager.IEditableHorizontalOrigin* op_MemberSelection()
    {
        return *(IDraftingNoteManager.IEditableHorizontalOrigin**)pPtr;
    }

    public void reset()
    {
        Module1.ResetHorizontalOriginHandle(pPtr);
        GC.KeepAlive(this);
    }

    ~HorizontalOriginHandle()
    {
        Dispose(false);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            ReleaseOriginManaged();
        }
        else
        {
            ReleaseOriginNative();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // Suppressing finalization stops the finalizer from running the native release a second
        // time.
        GC.SuppressFinalize(this);
    }
}
