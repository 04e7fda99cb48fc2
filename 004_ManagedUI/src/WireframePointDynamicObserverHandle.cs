/*
 * Holds a pointer to a native observer block: reset passes it to a Module1 routine, and Dispose
 * calls ReleaseNative when disposing and FinalizeNative otherwise.
 */
using NativeInterop;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class WireframePointDynamicObserverHandle : IDisposable
{
	private unsafe NativeBlock1163* pPtr;

	public unsafe void reset()
	{
		Module1.ResetWireframePointDynamicObserverHandle(pPtr);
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
