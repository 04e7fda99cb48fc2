/*
 * Wraps a native block whose first pointer-sized slot holds the direction method interface
 * pointer. Both accessors read that slot, reset hands the block to a native routine, and
 * Dispose(bool) picks the dispose-time or finalize-time release path.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class EditableDirectionMethodHandle : IDisposable {
	private unsafe NativeLayouts.NativeBlob082* pPtr;
	public unsafe ISurfaceFilletToPlaneManager.IEditableDirectionMethod* GetEditableDirectionMethod() {
		// GC.KeepAlive after the read keeps this wrapper reachable, so a finalizer cannot free the
		// block during the read.
		var ret = (*(ISurfaceFilletToPlaneManager.IEditableDirectionMethod**)pPtr);
		GC.KeepAlive(this);
		return ret;
	}
	public unsafe ISurfaceFilletToPlaneManager.IEditableDirectionMethod* op_MemberSelection() {
		var ret = (*(ISurfaceFilletToPlaneManager.IEditableDirectionMethod**)pPtr);
		GC.KeepAlive(this);
		return ret;
	}
	public unsafe void reset() {
		Module1.ResetEditableDirectionMethodHandle(pPtr);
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
