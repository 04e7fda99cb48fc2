/*
 * Holds the native observer for a TextOrientationEditorBase value list: OnDispose passes
 * op_MemberSelection's result to Module1.RemovePropertyObserver, then calls reset, and Dispose
 * runs after that.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class ValuesObserverHandle2 :
	IDisposable
{
	unsafe NativeInterop.NativeRecord047* pPtr;

	public unsafe ManagedUI.Interop.NativeBlockSmall23* op_MemberSelection()
	{
		// Reads the pointer stored at the address pPtr itself, so pPtr must not be null.
		ManagedUI.Interop.NativeBlockSmall23* pValue = *(ManagedUI.Interop.NativeBlockSmall23**)pPtr;
		GC.KeepAlive(this);
		return pValue;
	}

	public unsafe void reset()
	{
		Module1.ResetPointer(pPtr);
		GC.KeepAlive(this);
	}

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
