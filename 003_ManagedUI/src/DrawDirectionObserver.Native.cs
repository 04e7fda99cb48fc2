using System;
using System.Runtime.ExceptionServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class DrawDirectionObserver
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe DrawDirectionObserver(ManagedUI.Interop.OpaqueBlock002* ptr)
	{
		pPtr = (NativeLayouts.NativeRecord64*)Module1.@new((ulong)sizeof(NativeLayouts.NativeRecord64));
		*(void**)pPtr = null;
		reset(ptr);
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void ReleaseManagedResources()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void ReleaseNativeResources()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetDrawDirectionObserver(NativeLayouts.NativeRecord64* slot, ManagedUI.Interop.OpaqueBlock002* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
