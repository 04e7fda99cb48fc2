/*
 * Three sealed wrappers each own one native pointer and share the same lifetime pattern. An
 * explicit Dispose destroys the pointer and suppresses finalization, while the finalizer, which
 * runs only when Dispose was never called, finalizes the pointer instead. Every method that passes
 * or reads pPtr ends with GC.KeepAlive(this), so the wrapper cannot be collected and its finalizer
 * cannot run while the pointer is still in use.
 */
using System;

public sealed partial class ViewModelObserverHandle : IDisposable
{
    private unsafe NativeLayouts.NativeRecord106* pPtr;

    ~ViewModelObserverHandle()
    {
        Dispose(false);
    }

    public unsafe void reset(ManagedUI.Interop.OpaqueBlock044* ptr)
    {
        Module1.ResetViewModelObserver(pPtr, ptr);
        GC.KeepAlive(this);
    }

    private void Dispose(bool disposing)
    {
        if (disposing)
            DestroyPointer();
        else
            FinalizePointer();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}

public sealed partial class NativeModelHandle : IDisposable
{
    private unsafe NativeLayouts.NativeBlob064* pPtr;

    ~NativeModelHandle()
    {
        Dispose(false);
    }

    public unsafe ISurfaceBlendTwoSurfacesManager.IEditableGeometryType* GetEditableGeometry()
    {
        // Reads the pointer stored in the first field of the native block; Dereference below
        // performs the identical read.
        ISurfaceBlendTwoSurfacesManager.IEditableGeometryType* geometry = *(ISurfaceBlendTwoSurfacesManager.IEditableGeometryType**)pPtr;
        GC.KeepAlive(this);
        return geometry;
    }

    public unsafe ISurfaceBlendTwoSurfacesManager.IEditableGeometryType* Dereference()
    {
        ISurfaceBlendTwoSurfacesManager.IEditableGeometryType* geometry = *(ISurfaceBlendTwoSurfacesManager.IEditableGeometryType**)pPtr;
        GC.KeepAlive(this);
        return geometry;
    }

    /// <summary>
    /// The view-model bases call this during ReleaseResources, before the handle itself is
    /// disposed.
    /// </summary>
    public unsafe void reset()
    {
        Module1.ResetEditableGeometry(pPtr);
        GC.KeepAlive(this);
    }

    private void Dispose(bool disposing)
    {
        // DestroyPointer serves explicit disposal and FinalizePointer the finalizer path, so each
        // route has its own teardown.
        if (disposing)
            DestroyPointer();
        else
            FinalizePointer();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}

public sealed partial class ModelObserverHandle3 : IDisposable
{
    private unsafe NativeLayouts.NativeRecord105* pPtr;

    ~ModelObserverHandle3()
    {
        Dispose(false);
    }

    public unsafe void reset(ManagedUI.Interop.OpaqueBlock043* ptr)
    {
        Module1.ResetModelObserver(pPtr, ptr);
        GC.KeepAlive(this);
    }

    private void Dispose(bool disposing)
    {
        if (disposing)
            DestroyPointer();
        else
            FinalizePointer();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
