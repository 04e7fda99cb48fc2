/*
 * Wraps a pointer to a native block whose first pointer-sized field is read as the geometry type.
 * Both accessors return that same field, reset hands the block to a native routine, and Dispose
 * picks the release path by caller.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeEditableGeometryHandle2 : IDisposable
{
	private unsafe NativeLayouts.NativeBlob073* pPtr;

	public unsafe ISurfaceExtrudeManager.IEditableGeometryType* GetNativeGeometryType()
	{
		return *(ISurfaceExtrudeManager.IEditableGeometryType**)pPtr;
	}

	public unsafe ISurfaceExtrudeManager.IEditableGeometryType* op_MemberSelection()
	{
		return *(ISurfaceExtrudeManager.IEditableGeometryType**)pPtr;
	}

	public unsafe void reset()
	{
		Module1.ResetEditableGeometryType(pPtr);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseOnDispose();
		}
		else
		{
			ReleaseOnFinalize();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
