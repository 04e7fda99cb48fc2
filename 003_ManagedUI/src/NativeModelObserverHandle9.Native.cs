using System;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeModelObserverHandle9
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void DisposeNative()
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
	internal static unsafe void amnr(NativeLayouts.NativeRecord1322* slot, ManagedUI.Interop.OpaqueBlock070* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
