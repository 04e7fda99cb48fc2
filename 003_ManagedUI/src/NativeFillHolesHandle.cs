/*
 * Wraps a pointer to a native block whose first 64-bit word holds the fill-holes manager pointer.
 * GetNativeModel and op_MemberSelection both return that word. reset passes the block to Module1.
 * Dispose picks ReleaseOnDispose or ReleaseOnFinalize by the disposing flag.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeFillHolesHandle : IDisposable
{
	private unsafe NativeLayouts.NativeBlob078* pPtr;

	public unsafe ISurfaceFillHolesManager* GetNativeModel()
	{
		ISurfaceFillHolesManager* result = (ISurfaceFillHolesManager*)(*(long*)pPtr);
		GC.KeepAlive(this);
		return result;
	}

	public unsafe ISurfaceFillHolesManager* op_MemberSelection()
	{
		ISurfaceFillHolesManager* result = (ISurfaceFillHolesManager*)(*(long*)pPtr);
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void reset()
	{
		Module1.ResetNativeFillHolesHandle(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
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
		// SuppressFinalize follows the explicit release, so the finalizer does not run for this
		// object afterwards.
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
