public sealed partial class NativeModelObserverHandle10 : System.IDisposable {
    /// <summary>
    /// Opaque slot that reset hands to Module1 along with the new observer block; this class does
    /// not read it directly.
    /// </summary>
    private unsafe NativeLayouts.Block16Part02* pPtr;

    /// <summary>
    /// Passes the observer block to Module1.ResetNativeModelObserverHandle10, which changes what this handle holds.
    /// </summary>
    public unsafe void reset(ManagedUI.Interop.OpaqueBlock074* ptr) {
        Module1.ResetNativeModelObserverHandle10(pPtr, ptr);
        System.GC.KeepAlive(this);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
        // When disposing is true, ReleaseOnDispose runs; when it is false, ReleaseOnFinalize runs.
        if (disposing) {
            ReleaseOnDispose();
        } else {
            ReleaseOnFinalize();
        }
    }

    public void Dispose() {
        this.Dispose(true);
        // Once the explicit release has run, finalization is suppressed so the release is not
        // repeated.
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
}
