/*
 * Managed owner of a native block whose first pointer-sized field holds the editable
 * original-surface method. It reads that pointer, resets it through native code, and chooses its
 * cleanup path by the disposing flag.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

public sealed partial class FilletToCurvesOriginalSurfaceMethodHandle : IDisposable {
    private unsafe NativeLayouts.NativeBlob080* pPtr;

    public unsafe ISurfaceFilletToCurvesManager.IEditableOriginalSurfaceMethod* GetNativeModel() {
        ISurfaceFilletToCurvesManager.IEditableOriginalSurfaceMethod* method;
        // pPtr is read as a pointer to a pointer, so the value stored at the start of the block is
        // returned, not pPtr itself.
        method = *(ISurfaceFilletToCurvesManager.IEditableOriginalSurfaceMethod**) this.pPtr;
        GC.KeepAlive(this);
        return method;
    }

    [SpecialName]
    public unsafe ISurfaceFilletToCurvesManager.IEditableOriginalSurfaceMethod* op_MemberSelection() {
        ISurfaceFilletToCurvesManager.IEditableOriginalSurfaceMethod* method;
        method = *(ISurfaceFilletToCurvesManager.IEditableOriginalSurfaceMethod**) this.pPtr;
        GC.KeepAlive(this);
        return method;
    }

    /// <summary>
    /// OriginalSurfaceViewModelBase calls this from ReleaseResources, before it disposes the
    /// handle.
    /// </summary>
    public unsafe void reset() {
        Module1.ResetNativeModel(this.pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        if (disposing) {
            this.OnDispose();
        } else {
            this.OnFinalize();
        }
    }

    public void Dispose() {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
