public sealed partial class EditableGeometryHandle : System.IDisposable
{
    /// <summary>
    /// Native cell that the handle wraps. Its first pointer-sized slot holds the interface pointer
    /// that both accessors read.
    /// </summary>
    private unsafe global::NativeInterop.NativeCellFjord* pPtr;

    public unsafe global::ISurfaceBlendThreeFilletsManager.IEditableGeometryType* GetEditableGeometry()
    {
        global::ISurfaceBlendThreeFilletsManager.IEditableGeometryType* pointer = *(global::ISurfaceBlendThreeFilletsManager.IEditableGeometryType**)pPtr;
        // Keeps the handle reachable until the read is done, so its finalizer cannot release the
        // native cell during the call.
        System.GC.KeepAlive(this);
        return pointer;
    }

    /// <summary>
    /// Does the same read as GetEditableGeometry.
    /// </summary>
    public unsafe global::ISurfaceBlendThreeFilletsManager.IEditableGeometryType* op_MemberSelection()
    {
        global::ISurfaceBlendThreeFilletsManager.IEditableGeometryType* pointer = *(global::ISurfaceBlendThreeFilletsManager.IEditableGeometryType**)pPtr;
        System.GC.KeepAlive(this);
        return pointer;
    }

    public unsafe void reset()
    {
        pPtr->reset();
        System.GC.KeepAlive(this);
    }

    ~EditableGeometryHandle()
    {
        Dispose(false);
    }

    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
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
        // Dispose(true) has already released through ReleaseOnDispose, so the finalizer must not
        // also run ReleaseOnFinalize.
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
}
