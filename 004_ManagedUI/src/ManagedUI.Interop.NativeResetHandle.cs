/*
 * Holds a native pointer that reset passes to Module1.ResetHandlePointer; Dispose() runs OnDispose
 * and suppresses finalization, while Dispose(false) runs OnFinalize instead.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeResetHandle : global::System.IDisposable
{
	private unsafe NativeInterop.NativeBlock024* pPtr;

	public unsafe void reset()
	{
		Module1.ResetHandlePointer(pPtr);
		// Keeps this handle reachable until the native call returns.
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			OnDispose();
			return;
		}
		OnFinalize();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
