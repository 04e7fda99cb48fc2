/*
 * Holds the native observer that NotifyingViewModelBase2 creates so that model changes raise its
 * PropertyChanged. reset swaps the held pointer through a native call. Explicit disposal destroys
 * the pointer, while finalization takes the finalize path.
 */
using System;
using System.Runtime.InteropServices;

public unsafe sealed partial class NativePropertyObserverHolder : IDisposable
{
	private NativeLayouts.Block16Part20* pPtr;

	public void reset(ManagedUI.Interop.OpaqueBlock092* ptr)
	{
		Module1.CSharp_std_shared_ptr_ZENVEVEL_Interop_ISurfaceTrimToCurvesManager__reset(pPtr, ptr);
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
