/*
 * Wraps a native record pointer: reset hands it to Module1.ResetPointer, and Dispose routes
 * through Destroy or FinalizeNative.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class PointerResetHandle :
	IDisposable
{
	unsafe NativeInterop.NativeRecord126* pPtr;

	public unsafe void reset()
	{
		Module1.ResetPointer(pPtr);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Public Dispose passes true, which calls Destroy; false calls FinalizeNative.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			Destroy();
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
