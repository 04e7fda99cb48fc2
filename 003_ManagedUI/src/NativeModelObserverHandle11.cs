/*
 * Holds a pointer to a native observer block. reset passes it and a new observer pointer to
 * Module1.ResetModelObserverHandle. Dispose(true) calls DestroyHandle, and Dispose(false) calls
 * FinalizeHandle.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;
public sealed partial class NativeModelObserverHandle11 : IDisposable
{
	public unsafe void reset(OpaqueBlock081* ptr)
	{
		Module1.ResetModelObserverHandle(pPtr, ptr);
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

	private unsafe Block16Part09* pPtr;
}
