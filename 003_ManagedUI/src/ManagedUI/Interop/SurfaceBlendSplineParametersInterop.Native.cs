using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using NativeLayouts;
using ManagedUI.Interop;

partial class SurfaceBlendParametersHandle
{
	/// <summary>
	/// Holds the host's value: a new block whose first field is its pointer.
	/// </summary>
	public unsafe SurfaceBlendParametersHandle(ISurfaceBlendSplineParameters* value)
	{
		pPtr = (NativeBlob059*)Module1.@new((ulong)sizeof(NativeBlob059));
		*(ISurfaceBlendSplineParameters**)pPtr = value;
	}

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

partial class SurfaceBlendObserverHandle
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe SurfaceBlendObserverHandle(OpaqueBlock038* ptr)
	{
		pPtr = (NativeRecord100*)Module1.@new((ulong)sizeof(NativeRecord100));
		*(void**)pPtr = null;
		reset(ptr);
	}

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
	internal static unsafe void ResetSurfaceBlendParameters(NativeLayouts.NativeBlob059* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetSurfaceBlendObserver(NativeLayouts.NativeRecord100* slot, ManagedUI.Interop.OpaqueBlock038* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
