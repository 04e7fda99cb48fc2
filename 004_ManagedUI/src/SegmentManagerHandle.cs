/*
 * Owns a native record whose first field is the segment-manager interface pointer. GetPointer and
 * op_MemberSelection both read that same field. Disposal runs DisposeManaged when called
 * explicitly and FinalizeNative from the finalizer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeInterop;

public sealed partial class SegmentManagerHandle : IDisposable
{
	private unsafe NativeRecord003* pPtr;

	public unsafe IWireframePointSegmentManager* GetPointer()
	{
		// pPtr is read as a pointer to the interface pointer, so this returns the pointer stored
		// at the start of the record.
		IWireframePointSegmentManager* result = *(IWireframePointSegmentManager**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	[SpecialName]
	public unsafe IWireframePointSegmentManager* op_MemberSelection()
	{
		IWireframePointSegmentManager* result = *(IWireframePointSegmentManager**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void reset()
	{
		// KeepAlive stops the handle from being finalized while native code is using pPtr.
		Module1.ResetSegmentManagerHandle(pPtr);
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
