/*
 * Owns the native block for a wireframe turn observer. reset passes the held block and a new
 * observer pointer to Module1, and disposal frees the block through DestroyHandle, or
 * FinalizeHandle when the argument is false.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

#pragma warning disable CS1591

public sealed partial class NativeWireframeTurnObserverHandle : IDisposable
{
    private unsafe NativeLayouts.Block16Part92* pPtr;

	public unsafe void reset(ManagedUI.Interop.WireframeTurnObserverNative* ptr) {
		Module1.ResetWireframeTurnObserver(pPtr, ptr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Explicit disposal takes the DestroyHandle path.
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
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

#pragma warning restore CS1591
