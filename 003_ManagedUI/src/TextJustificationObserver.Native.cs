using System;
using System.Runtime.ExceptionServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class TextJustificationObserver
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe TextJustificationObserver(ManagedUI.Interop.OpaqueBlock007* ptr)
	{
		pPtr = (NativeLayouts.NativeRecord69*)Module1.@new((ulong)sizeof(NativeLayouts.NativeRecord69));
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
	internal static unsafe void ResetTextJustificationObserver(NativeLayouts.NativeRecord69* slot, ManagedUI.Interop.OpaqueBlock007* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
