using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class HvpObserverHandle
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe HvpObserverHandle(ManagedUI.Interop.OpaqueBlock013* ptr)
	{
		pPtr = (NativeLayouts.NativeRecord75*)Module1.@new((ulong)sizeof(NativeLayouts.NativeRecord75));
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
	internal static unsafe void ResetHvpModeObserver(NativeLayouts.NativeRecord75* slot, ManagedUI.Interop.OpaqueBlock013* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
