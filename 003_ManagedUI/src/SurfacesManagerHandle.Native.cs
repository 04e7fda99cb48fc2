using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class SurfacesManagerHandle
{
	/// <summary>
	/// Holds the host's manager: a new block whose first field is its pointer.
	/// </summary>
	public unsafe SurfacesManagerHandle(ISurfaceTrimToSurfacesManager* value)
	{
		pPtr = (NativeBlob115*)Module1.@new((ulong)sizeof(NativeBlob115));
		*(ISurfaceTrimToSurfacesManager**)pPtr = value;
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void OnDispose()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void OnFinalize()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetSurfacesManager(NativeLayouts.NativeBlob115* slot)
	{
		ClearSlot(slot);
	}
}
