using System;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeDirectionObserverHandle
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe NativeDirectionObserverHandle(OpaqueBlock135* ptr)
	{
		pPtr = (Block16Part63*)Module1.@new((ulong)sizeof(Block16Part63));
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
	internal static unsafe void ResetDirectionObserver(NativeLayouts.Block16Part63* slot, ManagedUI.Interop.OpaqueBlock135* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
