using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativePolygonModelHandle
{
	/// <summary>
	/// Holds the host's manager: a new block whose first field is the manager pointer.
	/// </summary>
	public unsafe NativePolygonModelHandle(IWireframePolygonManager* manager)
	{
		pPtr = (NativeLayouts.NativeRecord33*)Module1.@new((ulong)sizeof(IWireframePolygonManager*));
		*(IWireframePolygonManager**)pPtr = manager;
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

partial class NativePolygonObserverHandle
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe NativePolygonObserverHandle(ManagedUI.Interop.NativePolygonObserverImpl* ptr)
	{
		pPtr = (NativeLayouts.Block16Part75*)Module1.@new((ulong)sizeof(void*));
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
	internal static unsafe void ResetPolygonModel(NativeLayouts.NativeRecord33* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetPolygonObserver(NativeLayouts.Block16Part75* slot, ManagedUI.Interop.NativePolygonObserverImpl* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
