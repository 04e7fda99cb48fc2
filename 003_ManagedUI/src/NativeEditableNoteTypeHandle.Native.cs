using System;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeEditableNoteTypeHandle
{
	/// <summary>
	/// Holds the host's value: a new block whose first field is the value pointer.
	/// </summary>
	public unsafe NativeEditableNoteTypeHandle(IDraftingNoteManager.IEditableNoteType* value)
	{
		pPtr = (NativeLayouts.NativeBlob012*)Module1.@new((ulong)sizeof(NativeLayouts.NativeBlob012));
		*(IDraftingNoteManager.IEditableNoteType**)pPtr = value;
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

partial class NativeEditableNoteTypeObserver
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe NativeEditableNoteTypeObserver(ManagedUI.Interop.OpaqueBlock006* ptr)
	{
		pPtr = (NativeLayouts.NativeRecord68*)Module1.@new((ulong)sizeof(NativeLayouts.NativeRecord68));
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
	internal static unsafe void ResetEditableNoteType(NativeLayouts.NativeBlob012* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetEditableNoteTypeObserver(NativeLayouts.NativeRecord68* slot, ManagedUI.Interop.OpaqueBlock006* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
