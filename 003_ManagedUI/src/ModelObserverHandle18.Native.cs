using System;
using NativeLayouts;
using ManagedUI.Interop;

partial class ModelObserverHandle18
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void FinalizeNative()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void ReleaseNative()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetModelObserver(NativeRecord61* slot, ManagedUI.Interop.NativeTable* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
