/*
 * Wraps a native block whose first pointer-sized slot holds the original surface method interface
 * pointer. Both accessors read that slot, reset hands the block to a native routine, and
 * Dispose(bool) picks the dispose-time or finalize-time release path.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class EditableOriginalSurfaceHandle : IDisposable {
	private unsafe NativeLayouts.NativeBlob083* pPtr;
	public unsafe ISurfaceFilletToPlaneManager.IEditableOriginalSurfaceMethod* GetEditableOriginalSurfaceMethod() {
		// GC.KeepAlive after the read keeps this wrapper reachable, so a finalizer cannot free the
		// block while it is read.
		var ret = (*(ISurfaceFilletToPlaneManager.IEditableOriginalSurfaceMethod**)pPtr);
		GC.KeepAlive(this);
		return ret;
	}
	public unsafe ISurfaceFilletToPlaneManager.IEditableOriginalSurfaceMethod* op_MemberSelection() {
		var ret = (*(ISurfaceFilletToPlaneManager.IEditableOriginalSurfaceMethod**)pPtr);
		GC.KeepAlive(this);
		return ret;
	}
	public unsafe void reset() {
		Module1.ResetEditableOriginalSurfaceHandle(pPtr);
		GC.KeepAlive(this);
	}
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose(
		[MarshalAs(UnmanagedType.U1)] bool disposing
		) {
		if (disposing) {
			ReleaseOnDispose();
		}
		else {
			ReleaseOnFinalize();
		}
	}
	public void Dispose() {
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
