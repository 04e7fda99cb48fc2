/*
 * Keeps a native block whose first slot holds the untrim manager pointer. Both GetNativeModel and
 * op_MemberSelection read that slot, reset passes the block to Module1, and disposal releases it
 * through DestroyHandle or FinalizeHandle.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

#pragma warning disable CS1591

public sealed partial class NativeUntrimManagerHandle : IDisposable
{
    private unsafe NativeLayouts.NativeBlob117* pPtr;

    public unsafe ISurfaceUntrimManager* GetNativeModel()
    {
		ISurfaceUntrimManager* e;
		// pPtr is treated as a pointer to the manager pointer and must not be null.
		e = *(ISurfaceUntrimManager**)pPtr;
		GC.KeepAlive(this);
		return e;
    }

    [SpecialName]
    public unsafe ISurfaceUntrimManager* op_MemberSelection()
    {
		ISurfaceUntrimManager* e;
		e = *(ISurfaceUntrimManager**)pPtr;
		GC.KeepAlive(this);
		return e;
    }

	public unsafe void reset() {
		// The view model calls this only after its property destroyers have run.
		Module1.ResetUntrimManager(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			DestroyHandle();
		}
		else
		{
			FinalizeHandle();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

#pragma warning restore CS1591
