/*
 * Owns the native block for an untrim observer. reset gives Module1 the held block and a new
 * observer pointer, and disposal frees it by DestroyHandle, or by FinalizeHandle when the call
 * passes false.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

#pragma warning disable CS1591

public sealed partial class NativeUntrimObserverHandle : IDisposable
{
    private unsafe NativeLayouts.Block16Part24* pPtr;

	public unsafe void reset(ManagedUI.Interop.OpaqueBlock096* ptr) {
		Module1.ResetUntrimObserver(pPtr, ptr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			DestroyHandle();
		}
		else
		{
			FinalizeHandle();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		// Suppressed because disposal has already run.
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

#pragma warning restore CS1591
