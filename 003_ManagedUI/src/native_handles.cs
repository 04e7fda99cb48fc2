/*
 * Wraps native cone-manager and observer pointers in IDisposable handles. Explicit Dispose runs
 * DestroyOwned, while the non-disposing path runs FinalizeNative.
 */
using System;

public sealed partial class NativeModelHandle13 : IDisposable
{
    private unsafe NativeLayouts.NativeBlob047* pPtr;

    public unsafe IPrimitiveConeManager* GetModel() {
        // Reads the first pointer-sized slot of the blob as the manager pointer;
        // op_MemberSelection returns the same value.
        return *(IPrimitiveConeManager**)pPtr;
    }

    public unsafe IPrimitiveConeManager* op_MemberSelection() {
        return *(IPrimitiveConeManager**)pPtr;
    }

    public unsafe void reset() {
        Module1.ResetConeManagerPointer(pPtr);
    }

    void Dispose(bool disposing) {
        if (disposing) {
            DestroyOwned();
        } else {
            FinalizeNative();
        }
    }

    public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}

public sealed partial class ModelObserverHandle19 : IDisposable
{
    private unsafe NativeLayouts.NativeRecord92* pPtr;

    /// <summary>
    /// Passes both the held record and the new pointer to Module1.ResetObserverPointer.
    /// </summary>
    public unsafe void reset(ManagedUI.Interop.OpaqueBlock030* ptr) {
        Module1.ResetObserverPointer(pPtr, ptr);
    }

    void Dispose(bool disposing) {
        if (disposing) {
            DestroyOwned();
        } else {
            FinalizeNative();
        }
    }

    public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
