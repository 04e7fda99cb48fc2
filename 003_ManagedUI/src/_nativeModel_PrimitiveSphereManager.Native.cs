using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeSphereManagerHandle
{
	/// <summary>
	/// Holds the host's manager: a new block whose first field is the manager pointer.
	/// </summary>
	public unsafe NativeSphereManagerHandle(IPrimitiveSphereManager* manager)
	{
		pPtr = (NativeBlob052*)Module1.@new((ulong)sizeof(NativeBlob052));
		*(IPrimitiveSphereManager**)pPtr = manager;
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void ReleaseManaged()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void ReleaseNative()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

partial class NativeObserverHandle
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe NativeObserverHandle(ManagedUI.Interop.OpaqueBlock034* ptr)
	{
		pPtr = (NativeRecord96*)Module1.@new((ulong)sizeof(NativeRecord96));
		*(void**)pPtr = null;
		reset(ptr);
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void ReleaseManaged()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void ReleaseNative()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetSharedPointer(NativeBlob052* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetObserverPointer(NativeRecord96* slot, ManagedUI.Interop.OpaqueBlock034* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
