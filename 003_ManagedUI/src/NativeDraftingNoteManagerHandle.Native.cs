using System;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeDraftingNoteManagerHandle
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void OnDispose()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void OnFinalize()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

partial class NativeDraftingNoteManagerObserver
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void OnDispose()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void OnFinalize()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetDraftingNoteManager(NativeLayouts.NativeBlob015* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetDraftingNoteManagerObserver(NativeLayouts.NativeRecord71* slot, ManagedUI.Interop.OpaqueBlock009* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
