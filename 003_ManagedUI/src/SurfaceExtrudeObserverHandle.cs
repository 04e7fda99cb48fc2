/*
 * Wraps a native surface extrude observer record pointer: reset passes it and a new block to a
 * native routine, and Dispose chooses the release path by caller.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class SurfaceExtrudeObserverHandle : IDisposable
{
	private unsafe NativeLayouts.NativeRecord115* pPtr;

	public unsafe void reset(ManagedUI.Interop.OpaqueBlock053* ptr)
	{
		Module1.ResetSurfaceExtrudeObserver(pPtr, ptr);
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
	}
}
