/*
 * Owns a native observer block through pPtr. reset hands Module1 a new observer pointer together
 * with the held block, and disposal releases the block through DestroyHandle or FinalizeHandle.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

#pragma warning disable CS1591

public sealed partial class NativeModelObserverHandle12 : IDisposable
{
    private unsafe NativeLayouts.Block16Part23* pPtr;

	public unsafe void reset(ManagedUI.Interop.OpaqueBlock095* ptr) {
		Module1.ResetTrimmedEdgeExtendObserver(pPtr, ptr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Explicit disposal takes DestroyHandle; a call with false takes FinalizeHandle.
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
		// Suppressed because the disposing path has already run.
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

#pragma warning restore CS1591
