/*
 * Holds a native block whose first field points to the flat-boundary manager, and gives that
 * pointer to SurfaceFlatBoundaryViewModelBase. Both getters read it identically, Dispose(true)
 * takes the managed release path, and Dispose(false) takes the native one.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;

public sealed partial class SurfaceFlatBoundaryHandle : IDisposable
{
	private unsafe NativeBlob089* pPtr;

	public unsafe ISurfaceFlatBoundaryManager* GetNativeModel()
	{
		ISurfaceFlatBoundaryManager* result = *(ISurfaceFlatBoundaryManager**)pPtr;
		// Keeps the handle reachable until the pointer has been read.
		GC.KeepAlive(this);
		return result;
	}

	[SpecialName]
	public unsafe ISurfaceFlatBoundaryManager* op_MemberSelection()
	{
		ISurfaceFlatBoundaryManager* result = *(ISurfaceFlatBoundaryManager**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void reset()
	{
		Module1.ResetSurfaceFlatBoundaryPointer(pPtr);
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
