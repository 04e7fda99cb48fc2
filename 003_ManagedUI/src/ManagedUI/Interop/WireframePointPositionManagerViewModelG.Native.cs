using ManagedUI.Interop;
using NativeLayouts;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;

partial class NativePointPositionManagerHandle
{
	/// <summary>
	/// Holds the host's manager: a new block whose first field is the manager pointer.
	/// </summary>
	public unsafe NativePointPositionManagerHandle(IWireframePointPositionManager* manager)
	{
		pPtr = (NativeRecord27*)Module1.@new((ulong)sizeof(NativeRecord27));
		*(IWireframePointPositionManager**)pPtr = manager;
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

partial class NativePointPositionObserverHandle
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe NativePointPositionObserverHandle(PointPositionHandleType* ptr)
	{
		pPtr = (Block16Part69*)Module1.@new((ulong)sizeof(Block16Part69));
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

internal partial class Module1
{
	internal static unsafe void ResetNativePointPositionManagerHandle(NativeRecord27* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetNativePointPositionObserverHandle(Block16Part69* slot, PointPositionHandleType* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
