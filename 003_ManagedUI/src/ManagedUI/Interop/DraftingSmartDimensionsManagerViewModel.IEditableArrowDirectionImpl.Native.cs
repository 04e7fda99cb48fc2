using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using ManagedUI.Interop;
using ArrowDirection = ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.ArrowDirection;
using NativeLayouts;

partial class ArrowModelObserver
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe ArrowModelObserver(ManagedUI.Interop.OpaqueBlock012* ptr)
	{
		pPtr = (NativeLayouts.NativeRecord74*)Module1.@new((ulong)sizeof(NativeLayouts.NativeRecord74));
		*(void**)pPtr = null;
		reset(ptr);
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void DestroyNative()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void FinalizeNative()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetArrowObserver(NativeLayouts.NativeRecord74* slot, ManagedUI.Interop.OpaqueBlock012* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
