using System;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeModelObserverHandle10
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe NativeModelObserverHandle10(ManagedUI.Interop.OpaqueBlock074* ptr)
	{
		pPtr = (Block16Part02*)Module1.@new((ulong)sizeof(Block16Part02));
		*(void**)pPtr = null;
		reset(ptr);
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void ReleaseOnFinalize()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void ReleaseOnDispose()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetNativeModelObserverHandle10(NativeLayouts.Block16Part02* slot, ManagedUI.Interop.OpaqueBlock074* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
