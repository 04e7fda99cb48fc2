/*
 * Owns a pointer to a native block whose first field holds the geometry model pointer, and both
 * accessors read that field. reset hands the block to a native reset routine. Dispose calls
 * ReleaseOnDispose when disposing and ReleaseOnFinalize otherwise.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System;
using System.Runtime.ExceptionServices;

public sealed partial class NativeGeometryModelHandle : global::System.IDisposable
{
	public unsafe global::NativeGeometryModel* GetNativeModel()
	{
		// Reads the first pointer-sized field of the block as the model pointer;
		// op_MemberSelection returns the same value.
		var nativeModel = *(global::NativeGeometryModel**)pPtr;
		GC.KeepAlive(this);
		return nativeModel;
	}

	[SpecialName]
	public unsafe global::NativeGeometryModel* op_MemberSelection()
	{
		var nativeModel = *(global::NativeGeometryModel**)pPtr;
		GC.KeepAlive(this);
		return nativeModel;
	}

	public unsafe void reset()
	{
		Module1.ResetNativeGeometryModelHandle(this.pPtr);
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
		// Finalization is suppressed after the explicit release.
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

	private unsafe global::NativeLayouts.NativeBlob057* pPtr;
}
