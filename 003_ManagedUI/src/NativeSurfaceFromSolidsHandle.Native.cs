using System;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeSurfaceFromSolidsHandle
{
	/// <summary>
	/// Holds the host's manager: a new block whose first field is its pointer.
	/// </summary>
	public unsafe NativeSurfaceFromSolidsHandle(ISurfaceFromSolidsManager* value)
	{
		pPtr = (NativeBlob091*)Module1.@new((ulong)sizeof(NativeBlob091));
		*(ISurfaceFromSolidsManager**)pPtr = value;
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

internal partial class Module1
{
	internal static unsafe void ResetNativeSurfaceFromSolidsHandle(NativeLayouts.NativeBlob091* slot)
	{
		ClearSlot(slot);
	}
}
