using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeObserverHandle7
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe NativeObserverHandle7(NativeEndpointConditionInput* ptr)
	{
		pPtr = (Block16Part87*)Module1.@new((ulong)sizeof(Block16Part87));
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
	internal static unsafe void ResetEndpointConditionObserver(NativeLayouts.Block16Part87* slot, ManagedUI.Interop.NativeEndpointConditionInput* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
