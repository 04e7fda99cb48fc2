/*
 * Wraps a native record whose first slot is read back as a NativeBlockSmall36 pointer through
 * op_MemberSelection; reset hands the record to Module1.ResetValueObserverPointer, and disposal
 * splits into OnDispose or OnFinalize.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;

public sealed partial class NativeValueObserver2 : global::System.IDisposable
{
	private unsafe NativeInterop.NativeRecord060* pPtr;

	[SpecialName]
	public unsafe NativeBlockSmall36* op_MemberSelection()
	{
		// Requires pPtr to point at readable memory; nothing here checks it for null.
		NativeBlockSmall36* result = *(NativeBlockSmall36**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void reset()
	{
		Module1.ResetValueObserverPointer(pPtr);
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
