using ManagedUI.Interop;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using MCCoreBase.ViewModels.Entity;
using NativeLayouts;

partial class WireframeCurveIntersectionHandle
{
	/// <summary>
	/// Holds the host's manager: a new block whose first field is the manager pointer.
	/// </summary>
	public unsafe WireframeCurveIntersectionHandle(IWireframeCurveIntersectionManager* manager)
	{
		pPtr = (NativeBlob135*)Module1.@new((ulong)sizeof(NativeBlob135));
		*(IWireframeCurveIntersectionManager**)pPtr = manager;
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

partial class IntersectionObserverHandle
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe IntersectionObserverHandle(ManagedUI.Interop.OpaqueBlock114* ptr)
	{
		pPtr = (Block16Part42*)Module1.@new((ulong)sizeof(Block16Part42));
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
	internal static unsafe void ResetIntersectionManager(NativeLayouts.NativeBlob135* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetIntersectionObserver(NativeLayouts.Block16Part42* slot, ManagedUI.Interop.OpaqueBlock114* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
