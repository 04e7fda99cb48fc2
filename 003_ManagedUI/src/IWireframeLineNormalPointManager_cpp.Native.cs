using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeLineNormalPointModelHandle
{
	/// <summary>
	/// Holds the host's manager: a new block whose first field is the manager pointer.
	/// </summary>
	public unsafe NativeLineNormalPointModelHandle(IWireframeLineNormalPointManager* manager)
	{
		pPtr = (NativeRecord20*)Module1.@new((ulong)sizeof(NativeRecord20));
		*(IWireframeLineNormalPointManager**)pPtr = manager;
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void ReleaseOnDispose()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void ReleaseOnFinalize()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

partial class NativeLineNormalPointObserverHandle
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe NativeLineNormalPointObserverHandle(OpaqueBlock134* ptr)
	{
		pPtr = (Block16Part62*)Module1.@new((ulong)sizeof(Block16Part62));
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
	internal static unsafe void ResetLineNormalPointModel(NativeLayouts.NativeRecord20* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetLineNormalPointObserver(NativeLayouts.Block16Part62* slot, ManagedUI.Interop.OpaqueBlock134* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
