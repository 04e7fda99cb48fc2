/*
 * Wraps a native block whose first pointer-sized slot holds an ISurfaceRevolvedManager pointer.
 * GetRevolvedManager and op_MemberSelection both return that slot, and reset hands the block to
 * Module1.ResetRevolvedModel. Dispose picks Destructor or Finalizer according to the disposing
 * flag.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeRevolvedModelHandle : IDisposable
{
	private unsafe NativeInterop.NativeSpanWillow* pPtr;

	public unsafe ISurfaceRevolvedManager* GetRevolvedManager()
	{
		// pPtr is dereferenced directly, so it must address a live block; op_MemberSelection below
		// reads the same slot.
		ISurfaceRevolvedManager* manager = *(ISurfaceRevolvedManager**)pPtr;
		GC.KeepAlive(this);
		return manager;
	}

	[SpecialName]
	public unsafe ISurfaceRevolvedManager* op_MemberSelection()
	{
		ISurfaceRevolvedManager* manager = *(ISurfaceRevolvedManager**)pPtr;
		GC.KeepAlive(this);
		return manager;
	}

	public unsafe void reset()
	{
		Module1.ResetRevolvedModel(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			Destructor();
		}
		else
		{
			Finalizer();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
