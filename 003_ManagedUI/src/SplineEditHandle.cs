/*
 * Owns a native record whose first eight bytes hold a spline-edit manager pointer, which both
 * accessors reinterpret and return. reset passes the record to native code. Dispose(true) runs
 * OnDestroy and suppresses finalization, while Dispose(false) runs OnFinalize.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class SplineEditHandle : IDisposable
{
	private unsafe NativeLayouts.NativeRecord44* pPtr;

	public unsafe IWireframeSplineEditManager* GetNativeModel()
	{
		long result = (long)(*(ulong*)pPtr);
		GC.KeepAlive(this);
		return (IWireframeSplineEditManager*)result;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public unsafe IWireframeSplineEditManager* op_MemberSelection()
	{
		long result = (long)(*(ulong*)pPtr);
		GC.KeepAlive(this);
		return (IWireframeSplineEditManager*)result;
	}

	public unsafe void reset()
	{
		Module1.ResetSplineEditManager(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			OnDestroy();
		}
		else
		{
			OnFinalize();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
