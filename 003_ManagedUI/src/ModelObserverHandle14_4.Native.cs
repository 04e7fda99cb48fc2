using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class ModelObserverHandle14
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe ModelObserverHandle14(OpaqueBlock128* ptr)
	{
		pPtr = (Block16Part56*)Module1.@new((ulong)sizeof(Block16Part56));
		*(void**)pPtr = null;
		reset(ptr);
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void FinalizeNativePointer()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void ReleaseNativePointer()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetEndpointsObserver(Block16Part56* slot, OpaqueBlock128* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
