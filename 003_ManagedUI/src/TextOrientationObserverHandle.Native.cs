using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class TextOrientationObserverHandle
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe TextOrientationObserverHandle(ManagedUI.Interop.OpaqueBlock019* ptr)
	{
		pPtr = (NativeLayouts.NativeRecord81*)Module1.@new((ulong)sizeof(NativeLayouts.NativeRecord81));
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
	internal static unsafe void ResetTextOrientationObserver(NativeLayouts.NativeRecord81* slot, ManagedUI.Interop.OpaqueBlock019* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
