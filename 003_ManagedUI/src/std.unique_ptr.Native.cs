using System;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeModelObserverHandle3
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe NativeModelObserverHandle3(OpaqueBlock115* ptr)
	{
		pPtr = (Block16Part43*)Module1.@new((ulong)sizeof(Block16Part43));
		*(void**)pPtr = null;
		reset(ptr);
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void OnDispose()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void OnFinalize()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetModelObserver(global::NativeLayouts.Block16Part43* slot, global::ManagedUI.Interop.OpaqueBlock115* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
