using System;
using ManagedUI.Interop;
using NativeLayouts;

partial class SurfaceFilletToPlaneHandle
{
	/// <summary>
	/// Holds the host's manager: a new block whose first field is its pointer.
	/// </summary>
	public unsafe SurfaceFilletToPlaneHandle(ISurfaceFilletToPlaneManager* manager)
	{
		pPtr = (NativeBlob084*)Module1.@new((ulong)sizeof(NativeBlob084));
		*(ISurfaceFilletToPlaneManager**)pPtr = manager;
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

partial class ManagedPointerHandle
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe ManagedPointerHandle(OpaqueBlock063* ptr)
	{
		pPtr = (NativeRecord1252*)Module1.@new((ulong)sizeof(NativeRecord1252));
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

internal partial class Module1
{
	internal static unsafe void ResetSurfaceFilletToPlaneHandle(NativeBlob084* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetManagedPointerHandle(NativeRecord1252* slot, OpaqueBlock063* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
