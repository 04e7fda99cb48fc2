using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using ManagedUI.Interop;
using AngularDirection = ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.AngularDirection;
using NativeLayouts;

partial class AngularModelHandle
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void DestroyNative()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void FinalizeNative()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

partial class AngularModelObserver
{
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
	internal static unsafe void ResetAngularModel(NativeLayouts.NativeBlob016* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetAngularObserver(NativeLayouts.NativeRecord72* slot, ManagedUI.Interop.OpaqueBlock010* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
