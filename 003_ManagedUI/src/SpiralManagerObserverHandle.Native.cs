using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;
using NativeLayouts;

partial class SpiralManagerObserverHandle
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe SpiralManagerObserverHandle(NativeSpiralObserverCallback* ptr)
	{
		pPtr = (Block16Part81*)Module1.@new((ulong)sizeof(void*));
		*(void**)pPtr = null;
		reset(ptr);
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void OnDestroy()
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
	internal static unsafe void ResetSpiralObserver(NativeLayouts.Block16Part81* slot, NativeSpiralObserverCallback* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
