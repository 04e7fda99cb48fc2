using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;
using NativeLayouts;

partial class LineBisectObserverHandle
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe LineBisectObserverHandle(OpaqueBlock127* ptr)
	{
		pPtr = (Block16Part55*)Module1.@new((ulong)sizeof(Block16Part55));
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
	internal static unsafe void ResetLineBisectObserverHandle(Block16Part55* slot, OpaqueBlock127* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
