using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class WireframeArcTangentObserverHandle
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe WireframeArcTangentObserverHandle(ManagedUI.Interop.OpaqueBlock100* ptr)
	{
		pPtr = (NativeLayouts.Block16Part28*)Module1.@new((ulong)sizeof(NativeLayouts.Block16Part28));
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
	internal static unsafe void ResetTangentObserverPointer(NativeLayouts.Block16Part28* slot, ManagedUI.Interop.OpaqueBlock100* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
