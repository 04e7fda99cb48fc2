/*
 * Wraps a native tangent collection-observer record reached through pPtr. op_MemberSelection
 * returns the pointer stored at the start of that record, and reset hands the record to
 * Module1.ResetTangentCollectionObserver. Dispose(true) frees managed resources, and
 * Dispose(false) frees native ones.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class TangentCollectionObserver : IDisposable
{
	[SpecialName]
	public unsafe ManagedUI.Interop.NativeBlockSmall21* op_MemberSelection()
	{
		// Reads the first pointer-sized value at pPtr, so the record must still be alive.
		ManagedUI.Interop.NativeBlockSmall21* result = *(ManagedUI.Interop.NativeBlockSmall21**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void reset()
	{
		Module1.ResetTangentCollectionObserver(pPtr);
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

	private unsafe NativeInterop.NativeRecord045* pPtr;

	public void Dispose()
	{
		Dispose(true);
		// Finalization is suppressed only after Dispose(true) has run.
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
