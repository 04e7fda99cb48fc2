/*
 * Wraps a native block whose first pointer-sized slot holds an ISurfaceEditManager pointer;
 * GetPointer and op_MemberSelection both read that slot, reset passes the block to Module1, and
 * disposal follows the same OnDispose/OnFinalize split.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeSurfaceEditManagerHandle : global::System.IDisposable
{
	private unsafe NativeInterop.NativeCellPebble* pPtr;

	public unsafe ISurfaceEditManager* GetPointer()
	{
		// Dereferences the block itself, so pPtr must be non-null and point at live memory.
		ISurfaceEditManager* result = *(ISurfaceEditManager**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	[SpecialName]
	public unsafe ISurfaceEditManager* op_MemberSelection()
	{
		ISurfaceEditManager* result = *(ISurfaceEditManager**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void reset()
	{
		Module1.ResetSurfaceEditManagerPointer(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			OnDispose();
			return;
		}
		OnFinalize();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
