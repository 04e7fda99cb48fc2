/*
 * Owns a native record whose first pointer-sized slot holds the helix manager pointer. GetPointer
 * and op_MemberSelection both return that slot, reset hands the record to a native reset routine,
 * and Dispose chooses a release path by whether it was called explicitly.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed unsafe partial class NativeHelixManagerHandle : IDisposable
{
	private NativeLayouts.NativeRecord12* pPtr;

	public IWireframeHelixManager* GetPointer()
	{
		var __return_value = *((IWireframeHelixManager**)pPtr + 0);
		// Keeps this handle reachable until the read has finished.
		GC.KeepAlive(this);
		return __return_value;
	}

	public IWireframeHelixManager* op_MemberSelection()
	{
		var __return_value = *((IWireframeHelixManager**)pPtr + 0);
		GC.KeepAlive(this);
		return __return_value;
	}

	public void reset()
	{
		Module1.ResetHelixManager(pPtr);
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
