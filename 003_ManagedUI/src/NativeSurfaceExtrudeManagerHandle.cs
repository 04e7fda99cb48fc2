/*
 * Wraps a pointer to a native block whose first pointer-sized field holds the extrude manager.
 * Both accessors read that field, reset passes the block to a native routine, and Dispose chooses
 * the release path by caller.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeSurfaceExtrudeManagerHandle : IDisposable
{
	private unsafe NativeLayouts.NativeBlob074* pPtr;

	public unsafe ISurfaceExtrudeManager* GetNativeModel()
	{
		return *(ISurfaceExtrudeManager**)pPtr;
	}

	public unsafe ISurfaceExtrudeManager* op_MemberSelection()
	{
		return *(ISurfaceExtrudeManager**)pPtr;
	}

	public unsafe void reset()
	{
		Module1.ResetSurfaceExtrudeManager(pPtr);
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
