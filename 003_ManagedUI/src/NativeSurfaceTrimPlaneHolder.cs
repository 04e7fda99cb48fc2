/*
 * Keeps the native manager for NotifyingViewModelBase2. GetNativeModel backs RawNativeModel, and
 * both it and op_MemberSelection return the pointer at the start of the block pPtr addresses. The
 * view model calls reset while releasing its resources, and only afterwards calls Dispose, which
 * destroys the holder's native pointer.
 */
using System;
using System.Runtime.InteropServices;

public unsafe sealed partial class NativeSurfaceTrimPlaneHolder : IDisposable
{
	private NativeLayouts.NativeBlob113* pPtr;

	public ISurfaceTrimToPlaneManager* GetNativeModel()
	{
		ISurfaceTrimToPlaneManager* value = *(ISurfaceTrimToPlaneManager**)pPtr;
		GC.KeepAlive(this);
		return value;
	}

	public ISurfaceTrimToPlaneManager* op_MemberSelection()
	{
		ISurfaceTrimToPlaneManager* value = *(ISurfaceTrimToPlaneManager**)pPtr;
		GC.KeepAlive(this);
		return value;
	}

	public void reset()
	{
		Module1.CSharp_std_shared_ptr_ZENVEVEL_Interop_ISurfaceTrimToPlaneManager__reset(pPtr);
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
