/*
 * Wraps a pointer to a native holder whose first field points to the cylinder manager. GetModel
 * and op_MemberSelection read that field, while reset and Dispose hand the holder to native
 * release calls.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

/// <summary>
/// Owns the native holder of a primitive cylinder manager and gives access to it.
/// </summary>
public sealed unsafe partial class CylinderManagerHandle : IDisposable
{
	private NativeLayouts.NativeBlob050* pPtr;

	public IPrimitiveCylinderManager* GetModel()
	{
		// Treats the holder as a pointer to a pointer and returns whatever pointer sits at its
		// start.
		IPrimitiveCylinderManager* model = *(IPrimitiveCylinderManager**)pPtr;
		// Keeps this object reachable until the read is done, so finalization cannot release the
		// holder in the middle of the call.
		GC.KeepAlive(this);
		return model;
	}

	public IPrimitiveCylinderManager* op_MemberSelection()
	{
		IPrimitiveCylinderManager* model = *(IPrimitiveCylinderManager**)pPtr;
		GC.KeepAlive(this);
		return model;
	}

	public void reset()
	{
		Module1.ResetCylinderManagerHandle(pPtr);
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
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
