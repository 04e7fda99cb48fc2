/*
 * Wraps a native observer pointer. It forwards reset to Module1.ResetTangentObserver and calls
 * ReleaseOnDispose or ReleaseOnFinalize depending on whether disposing is true.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class TangentObserverHandle : IDisposable
{
	public unsafe void reset()
	{
		Module1.ResetTangentObserver(pPtr);
		GC.KeepAlive(this);
	}

	unsafe private NativeInterop.NativeBlock0752* pPtr;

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
		GC.KeepAlive(this);
		return;
	}
}
