/*
 * Owns a native record that holds an observer pointer. The editor base reads it through
 * op_MemberSelection to detach it and then resets it. Disposal splits into a managed path and a
 * finalizer path.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeInterop;

public sealed partial class SelectionEditorHandle : IDisposable
{
	private unsafe NativeRecord094* pPtr;

	[SpecialName]
	public unsafe ManagedUI.Interop.NativeBlockSmall70* op_MemberSelection()
	{
		// The first field of the record is returned as the observer pointer.
		ManagedUI.Interop.NativeBlockSmall70* result = *(ManagedUI.Interop.NativeBlockSmall70**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void reset()
	{
		Module1.ResetSelectionEditorHandle(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Only one of the two cleanup routines runs per call.
		if (disposing)
		{
			DisposeManaged();
			return;
		}
		FinalizeNative();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
