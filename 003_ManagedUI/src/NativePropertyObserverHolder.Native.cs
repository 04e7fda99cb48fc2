using System;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativePropertyObserverHolder
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe NativePropertyObserverHolder(OpaqueBlock092* ptr)
	{
		pPtr = (Block16Part20*)Module1.@new((ulong)sizeof(Block16Part20));
		*(void**)pPtr = null;
		reset(ptr);
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void DestroyNativePointer()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void FinalizeNativePointer()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void CSharp_std_shared_ptr_ZENVEVEL_Interop_ISurfaceTrimToCurvesManager__reset(NativeLayouts.Block16Part20* slot, ManagedUI.Interop.OpaqueBlock092* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
