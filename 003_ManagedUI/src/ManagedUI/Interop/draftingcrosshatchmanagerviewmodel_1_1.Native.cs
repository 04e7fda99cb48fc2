using System;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using NativeLayouts;
using ManagedUI.Interop;

partial class DraftingCrossHatchManagerHandle
{
	/// <summary>
	/// Holds the host's manager: a new block whose first field is the manager pointer.
	/// </summary>
	public unsafe DraftingCrossHatchManagerHandle(IDraftingCrossHatchManager* manager)
	{
		pPtr = (NativeBlob004*)Module1.@new((ulong)sizeof(NativeBlob004));
		*(IDraftingCrossHatchManager**)pPtr = manager;
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void DestroyHandle()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void FinalizeHandle()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

partial class ModelObserverHandle17
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe ModelObserverHandle17(ManagedUI.Interop.CrossHatchModelObserverImpl* ptr)
	{
		pPtr = (NativeRecord60*)Module1.@new((ulong)sizeof(NativeRecord60));
		*(void**)pPtr = null;
		reset(ptr);
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void DestroyHandle()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void FinalizeHandle()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

partial class HatchPatternWrappingHandle
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void DestroyHandle()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void FinalizeHandle()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

partial class CollectionObserverHandle3
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void DestroyHandle()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void FinalizeHandle()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	/// <summary>
	/// Constructs the 16-byte record in place: the owned object's pointer in its first field, the
	/// rest zeroed. Returns the record.
	/// </summary>
	internal static unsafe NativeRecord52* ConstructHatchPatternCollectionObserver(NativeRecord52* block, ManagedUI.Interop.HatchPatternCollectionObserverImpl* ptr)
	{
		return (NativeRecord52*)ConstructOwnedCell(block, ptr);
	}

	/// <summary>
	/// Constructs the 16-byte record in place: the owned object's pointer in its first field, the
	/// rest zeroed. Returns the record.
	/// </summary>
	internal static unsafe Block16Part95* ConstructHatchPatternWrapping(Block16Part95* block, ManagedUI.Interop.HatchPatternWrapping* ptr)
	{
		return (Block16Part95*)ConstructOwnedCell(block, ptr);
	}

	/// <summary>
	/// Deletes the hatch pattern collection observer the handle points to.
	/// </summary>
	internal static unsafe void DeleteHatchPatternCollectionObserver(ManagedUI.Interop.HatchPatternCollectionObserverImpl* observer)
	{
		DeleteObserver(observer);
	}

	internal static unsafe void ResetDraftingCrossHatchManagerHandle(NativeBlob004* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetModelObserverHandle17(NativeRecord60* slot, ManagedUI.Interop.CrossHatchModelObserverImpl* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}

	internal static unsafe void ResetCollectionObserverHandle3(NativeRecord52* slot, ManagedUI.Interop.HatchPatternCollectionObserverImpl* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
