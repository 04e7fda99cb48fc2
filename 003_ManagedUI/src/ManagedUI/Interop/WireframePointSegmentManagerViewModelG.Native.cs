using ManagedUI.Interop;
using NativeLayouts;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;

partial class NativePointSegmentManagerHandle
{
	/// <summary>
	/// Holds the host's manager: a new block whose first field is the manager pointer.
	/// </summary>
	public unsafe NativePointSegmentManagerHandle(IWireframePointSegmentManager* manager)
	{
		pPtr = (NativeRecord29*)Module1.@new((ulong)sizeof(NativeRecord29));
		*(IWireframePointSegmentManager**)pPtr = manager;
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

partial class NativePointSegmentObserverHandle
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe NativePointSegmentObserverHandle(PointSegmentValue* ptr)
	{
		pPtr = (Block16Part71*)Module1.@new((ulong)sizeof(Block16Part71));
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

partial class NativeSelectionMethodHandle
{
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

partial class NativeSelectionMethodObserverHandle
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
	internal static unsafe void ResetNativePointSegmentManagerHandle(NativeRecord29* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetNativePointSegmentObserverHandle(Block16Part71* slot, PointSegmentValue* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}

	internal static unsafe void ResetNativeSelectionMethodHandle(NativeRecord28* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetNativeSelectionMethodObserverHandle(Block16Part70* slot, PointSegmentCallback* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
