/*
 * Holds a native block through pPtr and exposes the pointer stored at its start as an editable
 * direction method. GetNativeDirectionModel and op_MemberSelection read that same pointer, and
 * reset passes the block to a native reset call. Explicit disposal destroys the native pointer,
 * while the finalizer path finalizes it instead.
 */
using System;
using System.Runtime.InteropServices;

public unsafe sealed partial class NativeDirectionMethodHolder : IDisposable
{
	private NativeLayouts.NativeBlob112* pPtr;

	public ISurfaceTrimToPlaneManager.IEditableDirectionMethod* GetNativeDirectionModel()
	{
		ISurfaceTrimToPlaneManager.IEditableDirectionMethod* value = *(ISurfaceTrimToPlaneManager.IEditableDirectionMethod**)pPtr;
		// KeepAlive keeps this holder reachable until the read finishes, so finalization cannot
		// run while pPtr is still being read.
		GC.KeepAlive(this);
		return value;
	}

	public ISurfaceTrimToPlaneManager.IEditableDirectionMethod* op_MemberSelection()
	{
		ISurfaceTrimToPlaneManager.IEditableDirectionMethod* value = *(ISurfaceTrimToPlaneManager.IEditableDirectionMethod**)pPtr;
		GC.KeepAlive(this);
		return value;
	}

	public void reset()
	{
		Module1.CSharp_std_shared_ptr_ZENVEVEL_Interop_ISurfaceTrimToPlaneManager_IEditableDirectionMethod__reset(pPtr);
		GC.KeepAlive(this);
	}

	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			DestroyNativePointer();
		}
		else
		{
			FinalizeNativePointer();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
