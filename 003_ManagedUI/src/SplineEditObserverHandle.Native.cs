using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;
using NativeLayouts;

partial class SplineEditObserverHandle
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe SplineEditObserverHandle(NativeSplineEditObserverCallback* ptr)
	{
		pPtr = (Block16Part86*)Module1.@new((ulong)sizeof(Block16Part86));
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
	internal static unsafe void ResetSplineEditObserver(NativeLayouts.Block16Part86* slot, NativeSplineEditObserverCallback* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
