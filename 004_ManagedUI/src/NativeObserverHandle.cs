/*
 * Managed owner of a native observer-handle record that can be reset through Module1. Dispose()
 * takes the explicit release path and then suppresses finalization.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeInterop;

public sealed partial class NativeObserverHandle : IDisposable
{
	
	#region Fields
	
	private unsafe NativeBlock006* pPtr;

	#endregion

	#region Methods
	
	public unsafe void reset()
	{
		Module1.ResetNativeObserverHandle(pPtr);
		GC.KeepAlive(this);
	}
	
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// An explicit call goes to ReleaseOnDispose, and the non-disposing path goes to
		// ReleaseOnFinalize.
		if (disposing)
		{
			this.ReleaseOnDispose();
		}
		else
		{
			this.ReleaseOnFinalize();
		}
	}
	
	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
	
	#endregion
}
