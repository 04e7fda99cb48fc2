using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeSplineModifyManagerHandle
{
	/// <summary>
	/// Holds the host's manager: a new block whose first field is the manager pointer.
	/// </summary>
	public unsafe NativeSplineModifyManagerHandle(IWireframeSplineModifyManager* manager)
	{
		pPtr = (NativeRecord47*)Module1.@new((ulong)sizeof(NativeRecord47));
		*(IWireframeSplineModifyManager**)pPtr = manager;
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void Dispose_Protected_Managed()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void Dispose_Protected_Unmanaged()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

partial class NativeModelObserverHandle8
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void Dispose_Protected_Managed()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void Dispose_Protected_Unmanaged()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void reset(NativeLayouts.NativeRecord47* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void reset(NativeLayouts.Block16Part89* slot, ManagedUI.Interop.NativeModelObserverImpl* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
