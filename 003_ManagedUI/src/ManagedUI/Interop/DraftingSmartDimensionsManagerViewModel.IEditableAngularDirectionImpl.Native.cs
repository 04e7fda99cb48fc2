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
	/// Holds the host's value: a new block whose first field is the value pointer.
	/// </summary>
	public unsafe AngularModelHandle(IDraftingSmartDimensionsManager.IEditableAngularDirection* value)
	{
		pPtr = (NativeLayouts.NativeBlob016*)Module1.@new((ulong)sizeof(NativeLayouts.NativeBlob016));
		*(IDraftingSmartDimensionsManager.IEditableAngularDirection**)pPtr = value;
	}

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
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe AngularModelObserver(ManagedUI.Interop.OpaqueBlock010* ptr)
	{
		pPtr = (NativeLayouts.NativeRecord72*)Module1.@new((ulong)sizeof(NativeLayouts.NativeRecord72));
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
	internal static unsafe void ResetAngularModel(NativeLayouts.NativeBlob016* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetAngularObserver(NativeLayouts.NativeRecord72* slot, ManagedUI.Interop.OpaqueBlock010* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
