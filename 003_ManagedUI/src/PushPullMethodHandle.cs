/*
 * Wraps a pointer to a native holder whose first field points to an editable push pull method.
 * Both accessors read that field, and reset and Dispose pass the holder to native release calls.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

/// <summary>
/// Owns the native holder of an editable push pull method and gives access to it.
/// </summary>
public sealed unsafe partial class CylinderPushPullMethodHandle : IDisposable
{
	private NativeLayouts.NativeBlob049* pPtr;

	public IPrimitiveCylinderManager.IEditablePushPullMethod* GetPushPullMethod()
	{
		// Reads the pointer stored at the start of the holder; op_MemberSelection returns the same
		// value.
		IPrimitiveCylinderManager.IEditablePushPullMethod* method = *(IPrimitiveCylinderManager.IEditablePushPullMethod**)pPtr;
		// Keeps this object reachable until the read ends, so finalization cannot release the
		// holder during it.
		GC.KeepAlive(this);
		return method;
	}

	public IPrimitiveCylinderManager.IEditablePushPullMethod* op_MemberSelection()
	{
		IPrimitiveCylinderManager.IEditablePushPullMethod* method = *(IPrimitiveCylinderManager.IEditablePushPullMethod**)pPtr;
		GC.KeepAlive(this);
		return method;
	}

	public void reset()
	{
		Module1.ResetCylinderPushPullMethodHandle(pPtr);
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
		// After Dispose(true), the finalizer no longer runs for this object.
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
