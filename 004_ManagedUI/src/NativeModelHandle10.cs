/*
 * Holds a pointer whose first slot stores a text-orientation interface pointer; both getters read
 * that slot, reset passes the pointer to Module1.ResetPointer, and Dispose picks Destroy or
 * FinalizeNative.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeModelHandle10 :
	IDisposable
{
	unsafe NativeInterop.OpaqueBlock52* pPtr;

	public unsafe IDraftingSmartDimensionsManager.IEditableTextOrientation* GetPointer()
	{
		// Reinterprets pPtr as a pointer to a pointer, so pPtr must not be null when read.
		IDraftingSmartDimensionsManager.IEditableTextOrientation* pValue = *(IDraftingSmartDimensionsManager.IEditableTextOrientation**)pPtr;
		// Keeps this handle reachable until the slot has been read.
		GC.KeepAlive(this);
		return pValue;
	}

	public unsafe IDraftingSmartDimensionsManager.IEditableTextOrientation* op_MemberSelection()
	{
		IDraftingSmartDimensionsManager.IEditableTextOrientation* pValue = *(IDraftingSmartDimensionsManager.IEditableTextOrientation**)pPtr;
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
