using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Input;
using ManagedUI.Interop;
using NativeLayouts;

partial class TrimToSurfacesTrimMethodHandle
{
	/// <summary>
	/// Holds the host's trim method value: a new block whose first field is its pointer.
	/// </summary>
	public unsafe TrimToSurfacesTrimMethodHandle(ISurfaceTrimToSurfacesManager.IEditableTrimMethod* value)
	{
		pPtr = (NativeBlob114*)Module1.@new((ulong)sizeof(NativeBlob114));
		*(ISurfaceTrimToSurfacesManager.IEditableTrimMethod**)pPtr = value;
	}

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
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe TrimMethodModelObserver(ManagedUI.Interop.OpaqueBlock093* ptr)
	{
		pPtr = (Block16Part21*)Module1.@new((ulong)sizeof(Block16Part21));
		*(void**)pPtr = null;
		reset(ptr);
	}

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
