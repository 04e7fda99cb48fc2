/*
 * Owns a pointer to a native block whose first field is the editable geometry type pointer, read
 * by both GetNativeModel and op_MemberSelection. reset passes the block to a native reset routine.
 * Dispose chooses ReleaseOnDispose or ReleaseOnFinalize from the disposing flag.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System;
using System.Runtime.ExceptionServices;

public sealed partial class NativeTangencyModelHandle : global::System.IDisposable
{
	public unsafe global::ISurfacePowerSurfaceManager.IEditableGeometryType* GetNativeModel()
	{
		// Treats the block as a pointer to a pointer and reads that first field.
		var nativeModel = *(global::ISurfacePowerSurfaceManager.IEditableGeometryType**)pPtr;
		GC.KeepAlive(this);
		return nativeModel;
	}

	[SpecialName]
	public unsafe global::ISurfacePowerSurfaceManager.IEditableGeometryType* op_MemberSelection()
	{
		var nativeModel = *(global::ISurfacePowerSurfaceManager.IEditableGeometryType**)pPtr;
		GC.KeepAlive(this);
		return nativeModel;
	}

	public unsafe void reset()
	{
		Module1.ResetNativeTangencyModelHandle(this.pPtr);
		GC.KeepAlive(this);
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
		// After the explicit release, finalization is suppressed so this object is not finalized
		// later.
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

	private unsafe global::NativeLayouts.NativeBlob098* pPtr;
}
