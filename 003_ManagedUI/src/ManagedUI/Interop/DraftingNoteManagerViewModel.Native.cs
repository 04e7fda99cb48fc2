using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeLeaderTypeObserver
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe NativeLeaderTypeObserver(ManagedUI.Interop.OpaqueBlock004* ptr)
	{
		pPtr = (NativeLayouts.NativeRecord66*)Module1.@new((ulong)sizeof(NativeLayouts.NativeRecord66));
		*(void**)pPtr = null;
		reset(ptr);
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void DestroyNative()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void FinalizeNative()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetLeaderTypeObserver(NativeLayouts.NativeRecord66* slot, ManagedUI.Interop.OpaqueBlock004* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
