using System;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class DraftingSmartDimensionsManagerHandle
{
	/// <summary>
	/// Holds the host's manager: a new block whose first field is the manager pointer.
	/// </summary>
	public unsafe DraftingSmartDimensionsManagerHandle(IDraftingSmartDimensionsManager* manager)
	{
		pPtr = (NativeBlob028*)Module1.@new((ulong)sizeof(NativeBlob028));
		*(IDraftingSmartDimensionsManager**)pPtr = manager;
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void ReleaseOnDispose()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void ReleaseOnFinalize()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

partial class NativeModelObserverHandle5
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe NativeModelObserverHandle5(OpaqueBlock022* ptr)
	{
		pPtr = (NativeRecord84*)Module1.@new((ulong)sizeof(NativeRecord84));
		*(void**)pPtr = null;
		reset(ptr);
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void ReleaseOnDispose()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void ReleaseOnFinalize()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetDraftingSmartDimensionsManagerHandle(NativeBlob028* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetNativeModelObserverHandle5(NativeRecord84* slot, OpaqueBlock022* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
