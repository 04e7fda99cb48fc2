using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using ManagedUI.Interop;
using NativeLayouts;

partial class TangentModelHandle
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void DestroyNative()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void FinalizeNative()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

partial class TangentModelObserver
{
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
	internal static unsafe void ResetTangentModel(NativeLayouts.NativeBlob023* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetTangentObserver(NativeLayouts.NativeRecord79* slot, ManagedUI.Interop.OpaqueBlock017* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
