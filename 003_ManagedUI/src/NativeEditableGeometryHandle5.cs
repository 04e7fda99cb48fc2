public sealed partial class NativeEditableGeometryHandle5 : System.IDisposable {
    /// <summary>
    /// Points at a slot whose first pointer-sized word holds the IEditableGeometryType pointer.
    /// Both getters dereference the slot on every call, so neither keeps a stale copy.
    /// </summary>
    private unsafe NativeLayouts.NativeBlob094* pPtr;

    public unsafe ISurfaceOffsetManager.IEditableGeometryType* GetEditableGeometryType() {
        ISurfaceOffsetManager.IEditableGeometryType* value = *(ISurfaceOffsetManager.IEditableGeometryType**)pPtr;
        System.GC.KeepAlive(this);
        return value;
    }
    
    /// <summary>
    /// Performs the same read as GetEditableGeometryType, under the name the CLI uses for the -&gt;
    /// operator.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe ISurfaceOffsetManager.IEditableGeometryType* op_MemberSelection() {
        ISurfaceOffsetManager.IEditableGeometryType* value = *(ISurfaceOffsetManager.IEditableGeometryType**)pPtr;
        System.GC.KeepAlive(this);
        return value;
    }
    
    /// <summary>
    /// Releases the object in the slot through Module1.ResetNativeEditableGeometryHandle5; the handle itself stays usable until
    /// Dispose.
    /// </summary>
    public unsafe void reset() {
        Module1.ResetNativeEditableGeometryHandle5(pPtr);
        System.GC.KeepAlive(this);
    }
    
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
        // Calls ReleaseOnDispose for an explicit Dispose and ReleaseOnFinalize when disposing is
        // false.
        if (disposing) {
            ReleaseOnDispose();
        } else {
            ReleaseOnFinalize();
        }
    }

    public void Dispose() {
        this.Dispose(true);
        // Suppresses finalization after the explicit release, so no finalizer-driven release
        // follows this one.
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
}
