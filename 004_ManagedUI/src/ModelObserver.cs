/*
 * Owns a native observer record through pPtr. reset hands that record to
 * Module1.ResetModelObserver, Dispose(true) releases managed resources and suppresses
 * finalization, and Dispose(false) releases native ones.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class ModelObserver : IDisposable
{
	public unsafe void reset()
	{
		Module1.ResetModelObserver(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseManagedResources();
		}
		else
		{
			ReleaseNativeResources();
		}
	}

	private unsafe NativeInterop.NativeRecord125* pPtr;

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
