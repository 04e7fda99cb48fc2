/*
 * Owns a pointer to a native observer block. reset passes that block and a new observer pointer to
 * a native routine. Dispose calls ReleaseOnDispose when disposing and ReleaseOnFinalize otherwise.
 */
using System.Runtime.InteropServices;
using System;
using System.Runtime.ExceptionServices;

public sealed partial class NativeGeometryObserverHandle2 : global::System.IDisposable
{
	public unsafe void reset(global::ManagedUI.Interop.OpaqueBlock037* ptr)
	{
		Module1.ResetNativeGeometryObserverHandle2(this.pPtr, ptr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseOnDispose();
		}
		else
		{
			ReleaseOnFinalize();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		// Finalization is suppressed after the explicit release.
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

	private unsafe global::NativeLayouts.NativeRecord99* pPtr;
}
