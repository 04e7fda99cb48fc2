using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeManualHandle
{
	/// <summary>
	/// Holds the host's manager: a new block whose first field is the manager pointer.
	/// </summary>
	public unsafe NativeManualHandle(IWireframeSplineManualManager* manager)
	{
		pPtr = (NativeRecord46*)Module1.@new((ulong)sizeof(NativeRecord46));
		*(IWireframeSplineManualManager**)pPtr = manager;
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void ReleasePointer()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void ReleasePointerOnFinalize()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

partial class NativeManualObserver
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe NativeManualObserver(NativeManualObserverCallbacks* ptr)
	{
		pPtr = (Block16Part88*)Module1.@new((ulong)sizeof(Block16Part88));
		*(void**)pPtr = null;
		reset(ptr);
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void ReleasePointer()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void ReleasePointerOnFinalize()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void SharedPtr_IWireframeSplineManualManager_reset(NativeLayouts.NativeRecord46* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void SharedPtr_EditableWireframeSplineManualOptions_reset(NativeLayouts.Block16Part88* slot, global::ManagedUI.Interop.NativeManualObserverCallbacks* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
