using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativePointDynamicModelHandle
{
	/// <summary>
	/// Holds the host's manager: a new block whose first field is the manager pointer.
	/// </summary>
	public unsafe NativePointDynamicModelHandle(IWireframePointDynamicManager* manager)
	{
		pPtr = (NativeRecord26*)Module1.@new((ulong)sizeof(NativeRecord26));
		*(IWireframePointDynamicManager**)pPtr = manager;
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

partial class NativePointDynamicObserverHandle
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe NativePointDynamicObserverHandle(NativePointDynamicObserverImpl* ptr)
	{
		pPtr = (Block16Part68*)Module1.@new((ulong)sizeof(Block16Part68));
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
	internal static unsafe void ResetPointDynamicModel(NativeLayouts.NativeRecord26* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetPointDynamicObserver(NativeLayouts.Block16Part68* slot, ManagedUI.Interop.NativePointDynamicObserverImpl* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
