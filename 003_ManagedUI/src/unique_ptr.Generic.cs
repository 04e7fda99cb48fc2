/*
 * Same handle shape as the helix one, but for a line normal chain manager. The record's first
 * pointer-sized slot holds the manager pointer, which GetPointer and op_MemberSelection both
 * return, while reset and Dispose forward to native reset and release routines.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed unsafe partial class NativeLineChainManagerHandle : IDisposable
{
	private NativeLayouts.NativeRecord17* pPtr;

	public IWireframeLineNormalChainManager* GetPointer()
	{
		// The pointer is read through the handle's record on every call; no copy is kept here.
		var __return_value = *(IWireframeLineNormalChainManager**)pPtr;
		GC.KeepAlive(this);
		return __return_value;
	}

	public IWireframeLineNormalChainManager* op_MemberSelection()
	{
		var __return_value = *(IWireframeLineNormalChainManager**)pPtr;
		GC.KeepAlive(this);
		return __return_value;
	}

	public void reset()
	{
		Module1.ResetLineChainManager(pPtr);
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
