/*
 * Owns a native observer block for a selection model. Reset passes its pointer to native code, and
 * disposal takes the managed or the finalizer path.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeInterop;

public sealed partial class SelectionObserverHandle : IDisposable
{
	private unsafe NativeBlock1184* pPtr;

	public unsafe void reset()
	{
		Module1.ResetSelectionObserverHandle(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Explicit disposal does not call FinalizeNative; that path belongs to the finalizer.
		if (disposing)
		{
			DisposeManaged();
			return;
		}
		FinalizeNative();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
