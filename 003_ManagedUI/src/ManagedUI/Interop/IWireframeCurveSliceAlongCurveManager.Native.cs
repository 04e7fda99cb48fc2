using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using ManagedUI.Interop;
using MCCoreBase.ViewModels.Entity;
using NativeLayouts;

partial class NativeSliceAlongCurveManagerHandle
{
	/// <summary>
	/// Holds the host's manager: a new block whose first field is the manager pointer.
	/// </summary>
	public unsafe NativeSliceAlongCurveManagerHandle(IWireframeCurveSliceAlongCurveManager* manager)
	{
		pPtr = (NativeRecord6*)Module1.@new((ulong)sizeof(NativeRecord6));
		*(IWireframeCurveSliceAlongCurveManager**)pPtr = manager;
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

partial class SliceAlongCurveObserverHandle
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe SliceAlongCurveObserverHandle(ManagedUI.Interop.OpaqueBlock120* ptr)
	{
		pPtr = (Block16Part48*)Module1.@new((ulong)sizeof(Block16Part48));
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

partial class NativeSpacingMethodHandle
{
	/// <summary>
	/// Holds the host's enum value: a new block whose first field is the value pointer.
	/// </summary>
	public unsafe NativeSpacingMethodHandle(IWireframeCurveSliceAlongCurveManager.IEditableSpacingMethod* value)
	{
		pPtr = (NativeRecord5*)Module1.@new((ulong)sizeof(NativeRecord5));
		*(IWireframeCurveSliceAlongCurveManager.IEditableSpacingMethod**)pPtr = value;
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

partial class NativeSpacingObserverHandle
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe NativeSpacingObserverHandle(ManagedUI.Interop.OpaqueBlock119* ptr)
	{
		pPtr = (Block16Part47*)Module1.@new((ulong)sizeof(Block16Part47));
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
	internal static unsafe void ResetSliceAlongCurveManager(NativeLayouts.NativeRecord6* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetModelObserver(NativeLayouts.Block16Part48* slot, ManagedUI.Interop.OpaqueBlock120* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}

	internal static unsafe void ResetSpacingMethod(NativeLayouts.NativeRecord5* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetSpacingObserver(NativeLayouts.Block16Part47* slot, ManagedUI.Interop.OpaqueBlock119* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
