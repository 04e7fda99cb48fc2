using System;
using System.Collections.Generic;
using System.ComponentModel;
using ManagedUI.Interop;
using System.Windows.Input;
using NativeLayouts;

partial class WireframeFlowlineHandle
{
	/// <summary>
	/// Holds the host's manager: a new block whose first field is the manager pointer.
	/// </summary>
	public unsafe WireframeFlowlineHandle(IWireframeCurveFlowlineManager* manager)
	{
		pPtr = (NativeBlob134*)Module1.@new((ulong)sizeof(NativeBlob134));
		*(IWireframeCurveFlowlineManager**)pPtr = manager;
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void ReleaseManaged()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void ReleaseNative()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

partial class FlowlineObserverHandle
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe FlowlineObserverHandle(ManagedUI.Interop.OpaqueBlock113* ptr)
	{
		pPtr = (Block16Part41*)Module1.@new((ulong)sizeof(Block16Part41));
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
	internal static unsafe void ResetFlowlineManager(NativeLayouts.NativeBlob134* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetFlowlineObserver(NativeLayouts.Block16Part41* slot, ManagedUI.Interop.OpaqueBlock113* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
