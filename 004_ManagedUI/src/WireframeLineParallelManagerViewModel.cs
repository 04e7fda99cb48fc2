/*
 * Wraps the native blocks for the line-parallel manager and its model observer in disposable
 * handles. The manager handle returns the manager pointer stored at the start of its block, and
 * each handle's reset hands its block to a matching Module1 call. Dispose sends explicit disposal
 * to DestroyNative and the finalizer path to FinalizeNative, then suppresses finalization.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeParallelManagerHandle : IDisposable {
    private unsafe NativeInterop.NativeRecordAmber* pPtr;

    public unsafe IWireframeLineParallelManager* GetParallelManager() {
        // pPtr is dereferenced as a pointer to a pointer, so the manager pointer kept in the
        // block's first field is returned while the handle keeps ownership.
        IWireframeLineParallelManager* manager = *(IWireframeLineParallelManager**)this.pPtr;
        GC.KeepAlive(this);
        return manager;
    }

    [SpecialName]
    public unsafe IWireframeLineParallelManager* op_MemberSelection() {
        IWireframeLineParallelManager* manager = *(IWireframeLineParallelManager**)this.pPtr;
        GC.KeepAlive(this);
        return manager;
    }

    public unsafe void reset() {
        Module1.ResetParallelManager(this.pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        // DestroyNative on explicit disposal, FinalizeNative on the finalizer path.
        if (disposing) {
            this.DestroyNative();
        }
        else {
            this.FinalizeNative();
        }
    }

    public void Dispose() {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

public sealed partial class ParallelModelObserverHandle : IDisposable {
    private unsafe NativeInterop.NativeBlock1134* pPtr;

    public unsafe void reset() {
        // The observer block is passed to Module1.ResetParallelObserver, with the handle kept
        // reachable across the call.
        Module1.ResetParallelObserver(this.pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        if (disposing) {
            this.DestroyNative();
        }
        else {
            this.FinalizeNative();
        }
    }

    public void Dispose() {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
