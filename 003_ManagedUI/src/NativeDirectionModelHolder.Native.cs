using System;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeDirectionModelHolder
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe NativeDirectionModelHolder(OpaqueBlock091* ptr)
	{
		pPtr = (Block16Part19*)Module1.@new((ulong)sizeof(Block16Part19));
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
	internal static unsafe void CSharp_std_shared_ptr_ZENVEVEL_Interop_SurfaceTrimToCurvesManagerViewModelHelpers_IEditableProjectMethod__reset_(NativeLayouts.Block16Part19* slot, ManagedUI.Interop.OpaqueBlock091* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
