using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Windows;
using System.Windows.Input;
using MCCoreBase.Interop;
using MCCoreBase.Interop.Planes;
using ManagedUI;
using ManagedUI.Interop;
using ZENVEVEL.Interop;
using MCCoreBase.ViewModels.Entity;
using NativeLayouts;

partial class NativeSurfaceDraftManagerHandle
{
	/// <summary>
	/// Holds the host's manager: a new block whose first field is its pointer.
	/// </summary>
	public unsafe NativeSurfaceDraftManagerHandle(ISurfaceDraftManager* manager)
	{
		pPtr = (NativeBlob069*)Module1.@new((ulong)sizeof(NativeBlob069));
		*(ISurfaceDraftManager**)pPtr = manager;
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void DoDispose()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void DoFinalize()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

partial class NativeModelObserverHandle
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe NativeModelObserverHandle(OpaqueBlock048* ptr)
	{
		pPtr = (NativeRecord110*)Module1.@new((ulong)sizeof(NativeRecord110));
		*(void**)pPtr = null;
		reset(ptr);
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void DoDispose()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void DoFinalize()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

partial class NativeDraftMethodHandle
{
	/// <summary>
	/// Holds the host's value: a new block whose first field is its pointer.
	/// </summary>
	public unsafe NativeDraftMethodHandle(ISurfaceDraftManager.IEditableDraftMethod* value)
	{
		pPtr = (NativeBlob067*)Module1.@new((ulong)sizeof(NativeBlob067));
		*(ISurfaceDraftManager.IEditableDraftMethod**)pPtr = value;
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void DoDispose()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void DoFinalize()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

partial class DraftMethodObserverHandle
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe DraftMethodObserverHandle(OpaqueBlock046* ptr)
	{
		pPtr = (NativeRecord108*)Module1.@new((ulong)sizeof(NativeRecord108));
		*(void**)pPtr = null;
		reset(ptr);
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void DoDispose()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void DoFinalize()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetSurfaceDraftManager(NativeLayouts.NativeBlob069* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetModelObserver(NativeLayouts.NativeRecord110* slot, ManagedUI.Interop.OpaqueBlock048* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}

	internal static unsafe void ResetDraftMethod(NativeLayouts.NativeBlob067* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetDraftMethodObserver(NativeLayouts.NativeRecord108* slot, ManagedUI.Interop.OpaqueBlock046* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
