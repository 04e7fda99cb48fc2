/*
 * Wraps a pointer to a native push pull observer holder. reset passes the holder and a new
 * observer block to a native call, and Dispose picks the dispose or finalize release by its flag.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

/// <summary>
/// Owns the native holder of a push pull method observer.
/// </summary>
public sealed unsafe partial class PushPullObserverHandle : IDisposable
{
	private NativeLayouts.NativeRecord94* pPtr;

	public void reset(ManagedUI.Interop.OpaqueBlock032* ptr)
	{
		Module1.ResetPushPullObserverHandle(pPtr, ptr);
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
