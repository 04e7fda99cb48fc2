/*
 * Owns the native observer record for the original surface method. reset passes a new observer
 * block to a native routine, Dispose(bool) picks the dispose-time or finalize-time release path,
 * and GC.KeepAlive keeps the wrapper reachable throughout.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class OriginalSurfaceObserverHandle : IDisposable {
	private unsafe NativeLayouts.NativeRecord1242* pPtr;
	public unsafe void reset(ManagedUI.Interop.OpaqueBlock062* ptr) {
		Module1.ResetOriginalSurfaceObserverHandle(pPtr, ptr);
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
