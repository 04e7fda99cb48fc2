using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Input;
using ManagedUI.Interop;
using NativeLayouts;

partial class TrimToSurfacesTrimMethodHandle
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

partial class TrimMethodModelObserver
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
	internal static unsafe void ResetModel(NativeLayouts.NativeBlob114* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetObserver(NativeLayouts.Block16Part21* slot, ManagedUI.Interop.OpaqueBlock093* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
