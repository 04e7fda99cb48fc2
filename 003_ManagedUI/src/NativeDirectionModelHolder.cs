/*
 * Owns the native block at pPtr. reset hands that block and a new pointer to a native reset
 * function. Dispose chooses to destroy or to finalize the pointer depending on whether it was
 * called explicitly.
 */
using System;
using System.Runtime.InteropServices;

public unsafe sealed partial class NativeDirectionModelHolder : IDisposable
{
	private NativeLayouts.Block16Part19* pPtr;

	public void reset(ManagedUI.Interop.OpaqueBlock091* ptr)
	{
		Module1.CSharp_std_shared_ptr_ZENVEVEL_Interop_SurfaceTrimToCurvesManagerViewModelHelpers_IEditableProjectMethod__reset_(pPtr, ptr);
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
