/*
 * Owns a native observer record. reset passes it a new observer block through a native routine,
 * Dispose(bool) picks the dispose-time or finalize-time release path, and GC.KeepAlive keeps the
 * wrapper reachable through each native call.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class ModelObserverHandle21 : IDisposable {
	private unsafe NativeLayouts.NativeRecord1232* pPtr;
	public unsafe void reset(ManagedUI.Interop.OpaqueBlock061* ptr) {
		Module1.ResetModelObserverHandle21(pPtr, ptr);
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
