using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using NativeLayouts;
using ManagedUI.Interop;

partial class WireframeBlendedParametersHandle
{
	/// <summary>
	/// Holds the host's blend parameters: a new block whose first field is their pointer.
	/// </summary>
	public unsafe WireframeBlendedParametersHandle(IWireframeSplineBlendedParameters* parameters)
	{
		pPtr = (NativeRecord42*)Module1.@new((ulong)sizeof(NativeRecord42));
		*(IWireframeSplineBlendedParameters**)pPtr = parameters;
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void DestroyHandle()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void FinalizeHandle()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

partial class WireframeBlendedObserverHandle
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe WireframeBlendedObserverHandle(NativeBlendedInput* ptr)
	{
		pPtr = (Block16Part84*)Module1.@new((ulong)sizeof(Block16Part84));
		*(void**)pPtr = null;
		reset(ptr);
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void DestroyHandle()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void FinalizeHandle()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetWireframeBlendedParameters(NativeLayouts.NativeRecord42* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetWireframeBlendedObserver(NativeLayouts.Block16Part84* slot, ManagedUI.Interop.NativeBlendedInput* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
