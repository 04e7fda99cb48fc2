/*
 * Owns the native observer record for a spiral manager. reset passes that record and a new
 * callback pointer to native code. Dispose(true) runs OnDestroy and suppresses finalization, while
 * Dispose(false) runs OnFinalize.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;

public sealed partial class SpiralManagerObserverHandle : IDisposable
{
	private unsafe NativeLayouts.Block16Part81* pPtr;

	public unsafe void reset(NativeSpiralObserverCallback* ptr)
	{
		Module1.ResetSpiralObserver(pPtr, ptr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			OnDestroy();
		}
		else
		{
			OnFinalize();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
