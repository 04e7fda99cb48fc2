/*
 * Holds a pointer to a native observer block: reset hands it to a Module1 routine, Dispose(true)
 * calls ReleaseNative and Dispose(false) calls FinalizeNative.
 */
using NativeInterop;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class WireframeLineNormalObserverHandle : IDisposable
{
	private unsafe NativeBlock1103* pPtr;

	public unsafe void reset()
	{
		Module1.ResetWireframeLineNormalObserverHandle(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseNative();
		}
		else
		{
			FinalizeNative();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
