/*
 * Holds a native block whose first pointer-sized slot stores the trimmed-edge-extend manager
 * pointer. GetNativeModel and op_MemberSelection both read that slot, reset hands the block to
 * Module1, and disposal goes through DestroyHandle or FinalizeHandle.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

#pragma warning disable CS1591

public sealed partial class NativeTrimmedEdgeExtendHandle : IDisposable
{
    private unsafe NativeLayouts.NativeBlob116* pPtr;

    public unsafe ISurfaceTrimmedEdgeExtendManager* GetNativeModel()
    {
		ISurfaceTrimmedEdgeExtendManager* e;
		// pPtr is read as a pointer to the manager pointer, so it must be non-null here.
		e = *(ISurfaceTrimmedEdgeExtendManager**)pPtr;
		GC.KeepAlive(this);
		return e;
    }

    [SpecialName]
    public unsafe ISurfaceTrimmedEdgeExtendManager* op_MemberSelection()
    {
		ISurfaceTrimmedEdgeExtendManager* e;
		// Same read as GetNativeModel, so both give the same manager.
		e = *(ISurfaceTrimmedEdgeExtendManager**)pPtr;
		GC.KeepAlive(this);
		return e;
    }

	public unsafe void reset() {
		Module1.ResetTrimmedEdgeExtendManager(pPtr);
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
