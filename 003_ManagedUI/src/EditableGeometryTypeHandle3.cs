/*
 * Holds a native block whose first field points to an editable geometry value, and gives that
 * pointer to the view models. Both getters read it the same way, Dispose(true) takes the managed
 * release path, and Dispose(false) takes the native one.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;

public sealed partial class EditableGeometryTypeHandle3 : IDisposable
{
	private unsafe NativeBlob088* pPtr;

	public unsafe ISurfaceFlatBoundaryManager.IEditableGeometryType* GetNativeModel()
	{
		ISurfaceFlatBoundaryManager.IEditableGeometryType* result = *(ISurfaceFlatBoundaryManager.IEditableGeometryType**)pPtr;
		// Keeps the handle reachable until the pointer has been read from pPtr.
		GC.KeepAlive(this);
		return result;
	}

	[SpecialName]
	public unsafe ISurfaceFlatBoundaryManager.IEditableGeometryType* op_MemberSelection()
	{
		ISurfaceFlatBoundaryManager.IEditableGeometryType* result = *(ISurfaceFlatBoundaryManager.IEditableGeometryType**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void reset()
	{
		Module1.ResetEditableGeometryTypePointer(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseManaged();
			return;
		}
		ReleaseNative();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
