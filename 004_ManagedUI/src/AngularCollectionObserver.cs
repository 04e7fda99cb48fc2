/*
 * Wraps a native observer record reached through pPtr. op_MemberSelection returns the observer
 * pointer stored at the start of that record, and reset hands the record to
 * Module1.ResetAngularCollectionObserver. Dispose(true) frees managed resources, and
 * Dispose(false) frees native ones.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class AngularCollectionObserver : IDisposable
{
	[SpecialName]
	public unsafe ManagedUI.Interop.NativeBlockSmall14* op_MemberSelection()
	{
		// Reads the first pointer-sized value at pPtr, so pPtr must still point at a live record.
		ManagedUI.Interop.NativeBlockSmall14* result = *(ManagedUI.Interop.NativeBlockSmall14**)pPtr;
		// Keeps this wrapper reachable until the pointer has been read.
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void reset()
	{
		Module1.ResetAngularCollectionObserver(pPtr);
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

	private unsafe NativeInterop.NativeRecord038* pPtr;

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
