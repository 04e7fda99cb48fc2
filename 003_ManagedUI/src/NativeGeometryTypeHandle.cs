/*
 * Wraps a pointer to a native block whose first 64-bit word is the editable geometry-type pointer.
 * Both accessors return that word, reset hands the block to Module1, and Dispose chooses the
 * release path by its flag.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class FillHolesGeometryTypeHandle : IDisposable
{
	private unsafe NativeLayouts.NativeBlob077* pPtr;

	public unsafe ISurfaceFillHolesManager.IEditableGeometryType* GetNativeModel()
	{
		ISurfaceFillHolesManager.IEditableGeometryType* result = (ISurfaceFillHolesManager.IEditableGeometryType*)(*(long*)pPtr);
		GC.KeepAlive(this);
		return result;
	}

	public unsafe ISurfaceFillHolesManager.IEditableGeometryType* op_MemberSelection()
	{
		ISurfaceFillHolesManager.IEditableGeometryType* result = (ISurfaceFillHolesManager.IEditableGeometryType*)(*(long*)pPtr);
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void reset()
	{
		Module1.ResetFillHolesGeometryTypeHandle(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Disposing runs ReleaseOnDispose and returns; only a call with false reaches
		// ReleaseOnFinalize.
		if (disposing)
		{
			ReleaseOnDispose();
			return;
		}
		ReleaseOnFinalize();
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
