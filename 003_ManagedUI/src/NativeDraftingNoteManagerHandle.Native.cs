using System;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeDraftingNoteManagerHandle
{
	/// <summary>
	/// Holds the host's manager: a new block whose first field is the manager pointer.
	/// </summary>
	public unsafe NativeDraftingNoteManagerHandle(IDraftingNoteManager* manager)
	{
		pPtr = (NativeBlob015*)Module1.@new((ulong)sizeof(NativeBlob015));
		*(IDraftingNoteManager**)pPtr = manager;
	}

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
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe NativeDraftingNoteManagerObserver(ManagedUI.Interop.OpaqueBlock009* ptr)
	{
		pPtr = (NativeRecord71*)Module1.@new((ulong)sizeof(NativeRecord71));
		*(void**)pPtr = null;
		reset(ptr);
	}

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
