public sealed partial class NativeEditableGeometryObserverHandle : System.IDisposable {
    /// <summary>
    /// Opaque slot that reset passes to Module1 together with the new block; nothing else in this
    /// class reads it.
    /// </summary>
    private unsafe NativeLayouts.Block16Part01* pPtr;
    
    /// <summary>
    /// Hands the observer block to Module1.ResetNativeEditableGeometryObserverHandle, which replaces what this handle holds.
    /// </summary>
    public unsafe void reset(ManagedUI.Interop.OpaqueBlock073* ptr) {
        Module1.ResetNativeEditableGeometryObserverHandle(pPtr, ptr);
        System.GC.KeepAlive(this);
    }
    
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
        // An explicit Dispose calls ReleaseOnDispose; when disposing is false, ReleaseOnFinalize
        // is called instead.
        if (disposing) {
            ReleaseOnDispose();
        } else {
            ReleaseOnFinalize();
        }
    }

    public void Dispose() {
        this.Dispose(true);
        // Suppresses finalization after the explicit release, so ReleaseOnFinalize is not reached
        // through the finalizer as well.
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
}
