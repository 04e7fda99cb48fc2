/*
 * Wraps the native record of the fill-holes manager's observer. reset forwards the record and a
 * given block to Module1, and Dispose releases it by the disposing or finalizing path.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;

public sealed partial class NativeObserverHandle6 : IDisposable
{
	private unsafe NativeLayouts.NativeRecord119* pPtr;

	public unsafe void reset(OpaqueBlock057* ptr)
	{
		Module1.ResetNativeObserverHandle6(pPtr, ptr);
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
