/*
 * Owns a native record whose first field points to an editable selection method. GetPointer and
 * op_MemberSelection return that same pointer. Reset goes through native code, and disposal runs
 * DisposeManaged when called explicitly and FinalizeNative from the finalizer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeInterop;

public sealed partial class SelectionMethodHandle : IDisposable
{
	private unsafe NativeRecord002* pPtr;

	public unsafe IWireframePointSegmentManager.IEditableSelectionMethod* GetPointer()
	{
		// The dereference reads the interface pointer stored at the start of the record.
		IWireframePointSegmentManager.IEditableSelectionMethod* result = *(IWireframePointSegmentManager.IEditableSelectionMethod**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	[SpecialName]
	public unsafe IWireframePointSegmentManager.IEditableSelectionMethod* op_MemberSelection()
	{
		IWireframePointSegmentManager.IEditableSelectionMethod* result = *(IWireframePointSegmentManager.IEditableSelectionMethod**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void reset()
	{
		// KeepAlive keeps this handle from being finalized while native code works on pPtr.
		Module1.ResetSelectionMethodHandle(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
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
