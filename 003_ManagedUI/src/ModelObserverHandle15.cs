/*
 * Holds a native observer record for the flat-boundary manager's model, and reset hands Module1
 * that record with a new observer pointer. Dispose(true) takes the managed release path and
 * returns, so ReleaseNative runs only on the false path.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;
using NativeLayouts;

public sealed partial class ModelObserverHandle15 : IDisposable
{
	private unsafe NativeRecord1302* pPtr;

	public unsafe void reset(OpaqueBlock068* ptr)
	{
		Module1.ResetModelObserverPointer(pPtr, ptr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseManaged();
			return;
		}
		ReleaseNative();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
