/*
 * Holds a pointer to a native block whose first field is the geometry pointer. GetNativeModel and
 * op_MemberSelection both return that field. Dispose(true) calls DestroyHandle, and Dispose(false)
 * calls FinalizeHandle.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;
public sealed partial class NativeEditableGeometryHandle6 : IDisposable
{
	public unsafe ISurfaceRevolvedManager.IEditableGeometryType* GetNativeModel()
	{
		// pPtr is read as a pointer to a pointer, so the result is whatever is stored at the start
		// of the block at the moment of the call.
		ISurfaceRevolvedManager.IEditableGeometryType* result = *(ISurfaceRevolvedManager.IEditableGeometryType**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	[SpecialName]
	public unsafe ISurfaceRevolvedManager.IEditableGeometryType* op_MemberSelection()
	{
		ISurfaceRevolvedManager.IEditableGeometryType* result = *(ISurfaceRevolvedManager.IEditableGeometryType**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void reset()
	{
		Module1.ResetEditableGeometryHandle(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			DestroyHandle();
		}
		else
		{
			FinalizeHandle();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

	private unsafe NativeBlob102* pPtr;
}
