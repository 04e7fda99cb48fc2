/*
 * Wraps two native pointers in managed handles for the managed UI layer. Each public member passes
 * pPtr to native code or dereferences it, then calls GC.KeepAlive(this) so the handle cannot be
 * finalized while that work still uses the pointer. Reset goes through Module1 helpers. Release
 * takes one of two native paths, chosen by Dispose(bool).
 */
using System;
using ManagedUI.Interop;
using NativeLayouts;

public unsafe sealed partial class SurfaceFilletToPlaneHandle : IDisposable {
    private NativeBlob084* pPtr;

    public ISurfaceFilletToPlaneManager* GetPlaneManager() {
        // Reads the first pointer-sized slot of the native block and returns it as the manager
        // pointer.
        var result = *(((ISurfaceFilletToPlaneManager**)pPtr));
        GC.KeepAlive(this);
        return result;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public ISurfaceFilletToPlaneManager* op_MemberSelection() {
        var result = *(((ISurfaceFilletToPlaneManager**)pPtr));
        GC.KeepAlive(this);
        return result;
    }

    public void reset() {
        Module1.ResetSurfaceFilletToPlaneHandle(pPtr);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Releases the wrapped pointer.
    /// </summary>
    /// <param name="finalize">True when called from Dispose, false otherwise.</param>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected void Dispose(bool finalize) {
        if (finalize) {
            // The empty try places DisposeNative in a finally block, which a thread abort on .NET
            // Framework does not interrupt.
            try {
            } finally {
                DisposeNative();
            }
        } else {
            FinalizeNative();
        }
    }

    /// <summary>
    /// Releases the wrapped pointer.
    /// </summary>
    public void Dispose() {
        Dispose(true);
        // The pointer is already released at this point, so finalization of this object is
        // suppressed.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

public unsafe sealed partial class ManagedPointerHandle : IDisposable {
    private NativeRecord1252* pPtr;

    public void reset(OpaqueBlock063* ptr) {
        // Both the held pointer and the new one go to the native helper, which performs the
        // replacement.
        Module1.ResetManagedPointerHandle(pPtr, ptr);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Releases the wrapped pointer.
    /// </summary>
    /// <param name="finalize">True when called from Dispose, false otherwise.</param>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected void Dispose(bool finalize) {
        if (finalize) {
            try {
            } finally {
                DisposeNative();
            }
        } else {
            FinalizeNative();
        }
    }

    /// <summary>
    /// Releases the wrapped pointer.
    /// </summary>
    public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
