using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeArrowheadStyleHandle
{
	/// <summary>
	/// Holds the host's value: a new block whose first field is the value pointer.
	/// </summary>
	public unsafe NativeArrowheadStyleHandle(IDraftingNoteManager.IEditableArrowheadStyle* value)
	{
		pPtr = (NativeLayouts.NativeBlob007*)Module1.@new((ulong)sizeof(NativeLayouts.NativeBlob007));
		*(IDraftingNoteManager.IEditableArrowheadStyle**)pPtr = value;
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

partial class NativeArrowheadStyleObserver
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe NativeArrowheadStyleObserver(ManagedUI.Interop.OpaqueBlock001* ptr)
	{
		pPtr = (NativeLayouts.NativeRecord63*)Module1.@new((ulong)sizeof(NativeLayouts.NativeRecord63));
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
	internal static unsafe void ResetArrowheadStyleHandle(NativeLayouts.NativeBlob007* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetArrowheadStyleObserver(NativeLayouts.NativeRecord63* slot, ManagedUI.Interop.OpaqueBlock001* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
