using System;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeEditableGeometryObserverHandle
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe NativeEditableGeometryObserverHandle(ManagedUI.Interop.OpaqueBlock073* ptr)
	{
		pPtr = (Block16Part01*)Module1.@new((ulong)sizeof(Block16Part01));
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
	internal static unsafe void ResetNativeEditableGeometryObserverHandle(NativeLayouts.Block16Part01* slot, ManagedUI.Interop.OpaqueBlock073* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
