using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeGeometryHandle
{
	/// <summary>
	/// Holds the host's value: a new block whose first field is its pointer.
	/// </summary>
	public unsafe NativeGeometryHandle(ISurfaceBlendThreeSurfacesManager.IEditableGeometryType* value)
	{
		pPtr = (NativeBlob062*)Module1.@new((ulong)sizeof(NativeBlob062));
		*(ISurfaceBlendThreeSurfacesManager.IEditableGeometryType**)pPtr = value;
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void DisposeNative()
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

partial class NativeObserverHandle2
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe NativeObserverHandle2(OpaqueBlock041* ptr)
	{
		pPtr = (NativeRecord103*)Module1.@new((ulong)sizeof(NativeRecord103));
		*(void**)pPtr = null;
		reset(ptr);
	}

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

partial class NativeManagerHandle
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void DisposeNative()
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

internal partial class Module1
{
	internal static unsafe void ResetGeometryModel(NativeLayouts.NativeBlob062* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetObserver(NativeLayouts.NativeRecord103* slot, ManagedUI.Interop.OpaqueBlock041* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}

	internal static unsafe void ResetManagerModel(NativeLayouts.NativeBlob065* slot)
	{
		ClearSlot(slot);
	}
}
