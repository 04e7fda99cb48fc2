using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using NativeLayouts;
using ManagedUI.Interop;
using ZENVEVEL.Interop;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;

partial class FontReferenceHandle
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void Dispose_FalseSafeHandle()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void Dispose_TrueSafeHandle()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

partial class FontReferenceObserver
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void Dispose_FalseSafeHandle()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void Dispose_TrueSafeHandle()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

partial class ModelHandle2
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void Dispose_FalseSafeHandle()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void Dispose_TrueSafeHandle()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

partial class CollectionObserverHandle2
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void Dispose_FalseSafeHandle()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void Dispose_TrueSafeHandle()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

partial class BoundingBoxManagerHandle
{
	/// <summary>
	/// Holds the host's manager: a new block whose first field is the manager pointer.
	/// </summary>
	public unsafe BoundingBoxManagerHandle(IBoundingBoxManager* manager)
	{
		pPtr = (NativeManagerRecord*)Module1.@new((ulong)sizeof(IBoundingBoxManager*));
		*(IBoundingBoxManager**)pPtr = manager;
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void Dispose_FalseSafeHandle()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void Dispose_TrueSafeHandle()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

partial class BoundingBoxObserverHandle
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe BoundingBoxObserverHandle(global::ManagedUI.Interop.BoundingBoxObserverImpl* ptr)
	{
		pPtr = (NativeRecord54*)Module1.@new((ulong)sizeof(void*));
		*(void**)pPtr = null;
		reset(ptr);
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void Dispose_FalseSafeHandle()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void Dispose_TrueSafeHandle()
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
	internal static unsafe Block16Part94* ConstructModelHandle(Block16Part94* block, ManagedUI.Interop.NativeModelRecord* ptr)
	{
		return (Block16Part94*)ConstructOwnedCell(block, ptr);
	}

	/// <summary>
	/// Constructs the 16-byte record in place: the owned object's pointer in its first field, the
	/// rest zeroed. Returns the record.
	/// </summary>
	internal static unsafe NativeRecord51* ConstructCollectionObserver(NativeRecord51* block, ManagedUI.Interop.CollectionObserverImpl* ptr)
	{
		return (NativeRecord51*)ConstructOwnedCell(block, ptr);
	}

	/// <summary>
	/// Detaches the collection observer from the model it observes; the observer itself stays.
	/// </summary>
	internal static unsafe void DetachCollectionObserver(ManagedUI.Interop.CollectionObserverImpl* observer)
	{
		DetachObserver(observer);
	}

	internal static unsafe void ReleaseFontReferenceHandle(NativeBlob034* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetFontReferenceObserver(NativeRecord85* slot, global::ManagedUI.Interop.OpaqueBlock023* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}

	internal static unsafe void ResetCollectionObserver(NativeRecord51* slot, global::ManagedUI.Interop.CollectionObserverImpl* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}

	internal static unsafe void ReleaseBoundingBoxManagerHandle(NativeManagerRecord* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetBoundingBoxObserver(NativeRecord54* slot, global::ManagedUI.Interop.BoundingBoxObserverImpl* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
