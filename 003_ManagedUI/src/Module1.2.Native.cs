using System;
using System.Runtime.InteropServices;
using ManagedUI.Interop;
using NativeLayouts;

partial class NativeSurfaceEditModelHandle
{
	/// <summary>
	/// Holds the host's manager (null for none): a new block whose first field is the manager
	/// pointer.
	/// </summary>
	public unsafe NativeSurfaceEditModelHandle(ISurfaceEditManager* manager)
	{
		pPtr = (NativeBlob070*)Module1.@new((ulong)sizeof(NativeBlob070));
		*(ISurfaceEditManager**)pPtr = manager;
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

partial class NativeModelObserverHandle2
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe NativeModelObserverHandle2(OpaqueBlock049* ptr)
	{
		pPtr = (NativeRecord111*)Module1.@new((ulong)sizeof(NativeRecord111));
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
	internal static unsafe void ResetNativeSurfaceEditModelHandle(NativeBlob070* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetNativeModelObserverHandle2(NativeRecord111* slot, OpaqueBlock049* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
