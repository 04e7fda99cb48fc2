/*
 * Wraps the native record of a geometry-type observer. reset passes both that record and a new
 * block to Module1, and Dispose releases the record by the disposing or finalizing path.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;

public sealed partial class NativeGeometryTypeObserverHandle : IDisposable
{
	private unsafe NativeLayouts.NativeRecord118* pPtr;

	public unsafe void reset(OpaqueBlock056* ptr)
	{
		Module1.ResetNativeGeometryTypeObserverHandle(pPtr, ptr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseOnDispose();
			return;
		}
		ReleaseOnFinalize();
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
