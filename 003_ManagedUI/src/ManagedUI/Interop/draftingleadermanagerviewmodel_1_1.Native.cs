using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Collections.Generic;
using NativeLayouts;
using ManagedUI.Interop;

partial class DraftingLeaderManagerHandle
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void DestroyHandle()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void FinalizeHandle()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

partial class DraftingLeaderObserverHandle
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void DestroyHandle()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void FinalizeHandle()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetDraftingLeaderManagerHandle(NativeBlob006* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetDraftingLeaderObserverHandle(NativeRecord62* slot, ManagedUI.Interop.DraftingLeaderObserverImpl* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
