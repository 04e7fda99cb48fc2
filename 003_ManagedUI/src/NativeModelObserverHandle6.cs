/*
 * Owns a native model-observer record. reset passes it a new pointer through a native call, and
 * Dispose picks the explicit or the finalizer release path.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed unsafe partial class NativeModelObserverHandle6 : IDisposable
{
	private NativeLayouts.Block16Part54* pPtr;

	public void reset(ManagedUI.Interop.OpaqueBlock126* ptr)
	{
		NativeMethods.ResetModelObserver(pPtr, ptr);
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
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
