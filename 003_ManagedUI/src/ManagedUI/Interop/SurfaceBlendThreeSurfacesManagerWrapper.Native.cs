using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ZENVEVEL.Interop;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeSurfacesManagerHandle
{
	/// <summary>
	/// Holds the host's manager: a new block whose first field is its pointer.
	/// </summary>
	public unsafe NativeSurfacesManagerHandle(ISurfaceBlendThreeSurfacesManager* manager)
	{
		pPtr = (NativeBlob063*)Module1.@new((ulong)sizeof(NativeBlob063));
		*(ISurfaceBlendThreeSurfacesManager**)pPtr = manager;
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

	private unsafe void ReleaseUnmanaged()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

partial class SurfacesObserverHandle
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe SurfacesObserverHandle(OpaqueBlock042* ptr)
	{
		pPtr = (NativeRecord104*)Module1.@new((ulong)sizeof(NativeRecord104));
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

	private unsafe void ReleaseUnmanaged()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetNativeSurfacesManagerHandle(NativeLayouts.NativeBlob063* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetSurfacesObserverHandle(NativeLayouts.NativeRecord104* slot, ManagedUI.Interop.OpaqueBlock042* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
