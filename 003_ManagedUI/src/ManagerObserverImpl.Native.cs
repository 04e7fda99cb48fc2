using System;
using System.Runtime.ExceptionServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class ManagerObserverImpl
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe ManagerObserverImpl(OpaqueBlock079* ptr)
	{
		pPtr = (Block16Part07*)Module1.@new((ulong)sizeof(Block16Part07));
		*(void**)pPtr = null;
		reset(ptr);
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void Destroy()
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
	internal static unsafe void ResetManagerObserver(NativeLayouts.Block16Part07* slot, ManagedUI.Interop.OpaqueBlock079* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
