public sealed partial class SurfaceManagerHandle : System.IDisposable
{
    /// <summary>
    /// Native cell whose first pointer-sized slot holds the surfaces-manager interface pointer.
    /// </summary>
    private unsafe global::NativeInterop.NativeCellIris* pPtr;

    public unsafe global::ISurfaceBlendThreeSurfacesManager* GetSurfaceManager()
    {
        global::ISurfaceBlendThreeSurfacesManager* pointer = *(global::ISurfaceBlendThreeSurfacesManager**)pPtr;
        System.GC.KeepAlive(this);
        return pointer;
    }

    /// <summary>
    /// Identical to GetSurfaceManager: both dereference the cell and return that slot.
    /// </summary>
    public unsafe global::ISurfaceBlendThreeSurfacesManager* op_MemberSelection()
    {
        global::ISurfaceBlendThreeSurfacesManager* pointer = *(global::ISurfaceBlendThreeSurfacesManager**)pPtr;
        System.GC.KeepAlive(this);
        return pointer;
    }

    public unsafe void reset()
    {
        pPtr->reset();
        System.GC.KeepAlive(this);
    }

    ~SurfaceManagerHandle()
    {
        Dispose(false);
    }

    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            // An explicit dispose releases through ReleaseOnDispose, while the finalizer path uses
            // ReleaseOnFinalize. SuppressFinalize in Dispose() keeps both from running.
            ReleaseOnDispose();
        }
        else
        {
            ReleaseOnFinalize();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
        // KeepAlive keeps the object reachable through the release.
        System.GC.KeepAlive(this);
    }
}
