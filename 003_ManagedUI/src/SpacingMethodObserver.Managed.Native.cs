using System;
using NativeLayouts;
using ManagedUI.Interop;

partial class SpacingMethodObserver
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe SpacingMethodObserver(OpaqueBlock130* ptr)
	{
		pPtr = (Block16Part58*)Module1.@new((ulong)sizeof(Block16Part58));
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
	internal static unsafe void ResetSpacingMethodObserver(NativeLayouts.Block16Part58* slot, ManagedUI.Interop.OpaqueBlock130* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
