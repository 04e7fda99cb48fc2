using System;

/// <summary>
/// Owns the native pointer to the surface trim manager.
/// </summary>
public sealed partial class SurfaceTrimManagerHandle : IDisposable
{
    private unsafe NativeInterop.NativeTokenIris* pPtr;

    /// <summary>
    /// Gets the native manager the pointer refers to.
    /// </summary>
    public unsafe ISurfaceTrimToSurfacesManager* GetNativeManager()
    {
        // Reads the manager address stored behind pPtr; returns the same value as
        // op_MemberSelection.
        var manager = *(ISurfaceTrimToSurfacesManager**)pPtr;
        // Prevents the finalizer from freeing pPtr while the dereference is still in flight.
        GC.KeepAlive(this);
        return manager;
    }

    /// <summary>
    /// Gets the native manager the pointer refers to.
    /// </summary>
    public unsafe ISurfaceTrimToSurfacesManager* op_MemberSelection()
    {
        var manager = *(ISurfaceTrimToSurfacesManager**)pPtr;
        GC.KeepAlive(this);
        return manager;
    }

    /// <summary>
    /// Releases the native manager the pointer refers to.
    /// </summary>
    public unsafe void reset()
    {
        // Only releases the manager the pointer refers to; the pointer storage lives until
        // Dispose.
        Module1.ResetManagerPointer(pPtr);
        GC.KeepAlive(this);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        // true frees the pointer now; false, from the finalizer, takes the finalize path.
        if (disposing)
        {
            DestroyPointer();
        }
        else
        {
            FinalizePointer();
        }
    }

    ~SurfaceTrimManagerHandle()
    {
        Dispose(false);
    }

    public void Dispose()
    {
        Dispose(true);
        // Finalization is suppressed after explicit disposal so the pointer is not released twice.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
