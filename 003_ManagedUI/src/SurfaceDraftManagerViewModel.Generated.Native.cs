using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Windows;
using MCCoreBase.Interop;
using MCCoreBase.Interop.Planes;
using ManagedUI;
using ManagedUI.Interop;
using ZENVEVEL.Interop;
using NativeLayouts;

partial class NativeDraftDirectionHandle
{
	/// <summary>
	/// Holds the host's value: a new block whose first field is its pointer.
	/// </summary>
	public unsafe NativeDraftDirectionHandle(ISurfaceDraftManager.IEditableDraftDirection* value)
	{
		pPtr = (NativeBlob066*)Module1.@new((ulong)sizeof(NativeBlob066));
		*(ISurfaceDraftManager.IEditableDraftDirection**)pPtr = value;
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

partial class DraftDirectionObserverHandle
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe DraftDirectionObserverHandle(OpaqueBlock045* ptr)
	{
		pPtr = (NativeRecord107*)Module1.@new((ulong)sizeof(NativeRecord107));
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
	internal static unsafe void ResetDraftDirection(NativeLayouts.NativeBlob066* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetDraftDirectionObserver(NativeLayouts.NativeRecord107* slot, ManagedUI.Interop.OpaqueBlock045* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
