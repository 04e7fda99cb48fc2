using System.Runtime.InteropServices;
using System;
using System.Runtime.ExceptionServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeTangencyObserverHandle
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe NativeTangencyObserverHandle(OpaqueBlock077* ptr)
	{
		pPtr = (Block16Part05*)Module1.@new((ulong)sizeof(Block16Part05));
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
	internal static unsafe void ResetNativeTangencyObserverHandle(global::NativeLayouts.Block16Part05* slot, global::ManagedUI.Interop.OpaqueBlock077* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
