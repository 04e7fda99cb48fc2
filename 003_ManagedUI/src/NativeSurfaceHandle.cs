/*
 * Holds a pointer to a native surface block. reset passes it and a new pointer to
 * Module1.ResetSurfaceHandle. Dispose(true) calls DestroyHandle, and Dispose(false) calls
 * FinalizeHandle.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;
public sealed partial class NativeSurfaceHandle : IDisposable
{
	public unsafe void reset(OpaqueBlock082* ptr)
	{
		Module1.ResetSurfaceHandle(pPtr, ptr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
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
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

	private unsafe Block16Part10* pPtr;
}
