using System;

/// <summary>
/// Owns the native pointer to the editable trim method.
/// </summary>
public sealed partial class EditableTrimMethodHandle : IDisposable
{
    private unsafe NativeInterop.NativeTokenHarbor* pPtr;

    /// <summary>
    /// Gets the native trim method the pointer refers to.
    /// </summary>
    public unsafe ISurfaceTrimToSurfacesManager.IEditableTrimMethod* GetNativeTrimMethod()
    {
        // Reads the trim method address held behind pPtr; identical to op_MemberSelection.
        var trimMethod = *(ISurfaceTrimToSurfacesManager.IEditableTrimMethod**)pPtr;
        // Keeps this wrapper reachable until the read completes so the finalizer cannot free pPtr
        // mid-call.
        GC.KeepAlive(this);
        return trimMethod;
    }

    /// <summary>
    /// Gets the native trim method the pointer refers to.
    /// </summary>
    public unsafe ISurfaceTrimToSurfacesManager.IEditableTrimMethod* op_MemberSelection()
    {
        var trimMethod = *(ISurfaceTrimToSurfacesManager.IEditableTrimMethod**)pPtr;
        GC.KeepAlive(this);
        return trimMethod;
    }

    /// <summary>
    /// Releases the native trim method the pointer refers to.
    /// </summary>
    public unsafe void reset()
    {
        // Releases only the trim method, not the pointer storage owned by this wrapper.
        Module1.ResetTrimMethodPointer(pPtr);
        GC.KeepAlive(this);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        // Code-driven disposal destroys the pointer; finalization uses the separate finalize
        // routine.
        if (disposing)
        {
            DestroyPointer();
        }
        else
        {
            FinalizePointer();
        }
    }

    ~EditableTrimMethodHandle()
    {
        Dispose(false);
    }

    public void Dispose()
    {
        Dispose(true);
        // Suppressing finalization stops the pointer from being released a second time.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
