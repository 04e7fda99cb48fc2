/*
 * Wraps a native observer record pointer: reset passes it with a new block to a native routine,
 * and Dispose picks the release path by whether it was called explicitly.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class EditableGeometryObserverHandle : IDisposable
{
	private unsafe NativeLayouts.NativeRecord114* pPtr;

	public unsafe void reset(ManagedUI.Interop.OpaqueBlock052* ptr)
	{
		Module1.ResetEditableGeometryObserver(pPtr, ptr);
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
