using System;
using System.Runtime.InteropServices;

public sealed partial class ObserverHandle : IDisposable {

    private unsafe global::NativeLayouts.Block16Part25* pPtr;
    /// <summary>
    /// Passes the native observer block and the given pointer to Module1.ResetObserverHandle. KeepAlive stops this
    /// handle being finalized while that call is still running.
    /// </summary>
    public unsafe void reset(global::ManagedUI.Interop.OpaqueBlock097* ptr) {
        global::Module1.ResetObserverHandle(pPtr, ptr);
        GC.KeepAlive(this);
    }

    #region IDisposable Support

    /// <summary>
    /// Managed disposal releases only managed state; finalizer-path disposal releases only
    /// unmanaged state.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        if (disposing) {
            // delete managed state.
            ReleaseManaged();
        }
        else {
            ReleaseUnmanaged();
        }
    }
    public void Dispose() {
        Dispose(true);
        // take yourself off of the finalization queue.
        System.GC.SuppressFinalize(this);
        // Keeps the handle reachable until SuppressFinalize has returned.
        GC.KeepAlive(this);
    }
    #endregion IDisposable Support
}

public sealed partial class PolarObserverHandle : IDisposable {

    private unsafe global::NativeLayouts.Block16Part26* pPtr;
    /// <summary>
    /// Polar counterpart of ObserverHandle.reset; it hands its native block and the pointer to
    /// Module1.ResetPolarObserverHandle.
    /// </summary>
    public unsafe void reset(global::ManagedUI.Interop.OpaqueBlock098* ptr) {
        global::Module1.ResetPolarObserverHandle(pPtr, ptr);
        GC.KeepAlive(this);
    }

    #region IDisposable Support

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        if (disposing) {
            // delete managed state.
            ReleaseManaged();
        }
        else {
            ReleaseUnmanaged();
        }
    }
    public void Dispose() {
        Dispose(true);
        // take yourself off of the finalization queue.
        System.GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
    #endregion IDisposable Support
}
