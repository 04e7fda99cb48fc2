/*
 * Owns a native record pointer for DraftingViewModelBase, whose Dispose disposes it after
 * ClearEditableValueBinding; reset passes the pointer to Module1.ResetPointer.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class ModelObserverHandle9 :
	IDisposable
{
	unsafe NativeInterop.NativeRecord127* pPtr;

	public unsafe void reset()
	{
		Module1.ResetPointer(pPtr);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Passing true calls Destroy, and passing false calls FinalizeNative.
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
