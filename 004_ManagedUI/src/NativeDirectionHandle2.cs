/*
 * Holds a pointer whose first slot stores a text-direction interface pointer; both getters read
 * that slot, reset passes the pointer to Module1.ResetPointer, and Dispose picks Destroy or
 * FinalizeNative.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeDirectionHandle2 :
	IDisposable
{
	unsafe NativeInterop.OpaqueBlock51* pPtr;

	public unsafe IDraftingSmartDimensionsManager.IEditableTextDirection* GetPointer()
	{
		// Reinterprets pPtr as a pointer to a pointer, so pPtr must not be null here.
		IDraftingSmartDimensionsManager.IEditableTextDirection* pValue = *(IDraftingSmartDimensionsManager.IEditableTextDirection**)pPtr;
		GC.KeepAlive(this);
		return pValue;
	}

	public unsafe IDraftingSmartDimensionsManager.IEditableTextDirection* op_MemberSelection()
	{
		// Same read as GetPointer; op_MemberSelection is the CLI name of operator->.
		IDraftingSmartDimensionsManager.IEditableTextDirection* pValue = *(IDraftingSmartDimensionsManager.IEditableTextDirection**)pPtr;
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
