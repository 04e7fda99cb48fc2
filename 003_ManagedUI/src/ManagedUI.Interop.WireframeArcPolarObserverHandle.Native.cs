using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class WireframeArcPolarObserverHandle
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe WireframeArcPolarObserverHandle(OpaqueBlock099* ptr)
	{
		pPtr = (Block16Part27*)Module1.@new((ulong)sizeof(Block16Part27));
		*(void**)pPtr = null;
		reset(ptr);
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void ReleaseManaged()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void ReleaseNative()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetPolarObserverPointer(NativeLayouts.Block16Part27* slot, ManagedUI.Interop.OpaqueBlock099* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
