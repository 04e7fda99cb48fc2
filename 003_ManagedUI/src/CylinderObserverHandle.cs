/*
 * Wraps a pointer to a native observer holder. reset passes the holder and a new observer block to
 * a native call, and Dispose picks the dispose or finalize release path by its flag.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

/// <summary>
/// Owns the native holder of a model observer.
/// </summary>
public sealed unsafe partial class CylinderObserverHandle : IDisposable
{
	private NativeLayouts.NativeRecord95* pPtr;

	public void reset(ManagedUI.Interop.OpaqueBlock033* ptr)
	{
		Module1.ResetCylinderObserverHandle(pPtr, ptr);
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
