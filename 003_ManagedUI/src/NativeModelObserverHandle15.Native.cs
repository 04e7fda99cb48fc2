using System;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeModelObserverHandle15
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe NativeModelObserverHandle15(LinePlacementObserverBlock* ptr)
	{
		pPtr = (Block16Part64*)Module1.@new((ulong)sizeof(Block16Part64));
		*(void**)pPtr = null;
		reset(ptr);
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void ReleaseOnDispose()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void ReleaseOnFinalize()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetLinePlacementObserver(NativeLayouts.Block16Part64* slot, ManagedUI.Interop.LinePlacementObserverBlock* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
