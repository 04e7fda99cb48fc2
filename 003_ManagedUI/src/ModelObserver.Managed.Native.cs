using System;
using NativeLayouts;
using ManagedUI.Interop;

partial class ModelObserver
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe ModelObserver(OpaqueBlock131* ptr)
	{
		pPtr = (Block16Part59*)Module1.@new((ulong)sizeof(Block16Part59));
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
	internal static unsafe void ResetModelObserver(NativeLayouts.Block16Part59* slot, ManagedUI.Interop.OpaqueBlock131* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
