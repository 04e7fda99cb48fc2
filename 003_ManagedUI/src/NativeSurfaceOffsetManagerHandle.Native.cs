using System;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeSurfaceOffsetManagerHandle
{
	/// <summary>
	/// Holds the host's manager: a new block whose first field is its pointer.
	/// </summary>
	public unsafe NativeSurfaceOffsetManagerHandle(ISurfaceOffsetManager* value)
	{
		pPtr = (NativeBlob095*)Module1.@new((ulong)sizeof(NativeBlob095));
		*(ISurfaceOffsetManager**)pPtr = value;
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void ReleaseOnFinalize()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void ReleaseOnDispose()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetNativeSurfaceOffsetManagerHandle(NativeLayouts.NativeBlob095* slot)
	{
		ClearSlot(slot);
	}
}
