using System;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeSurfaceOffsetManagerHandle
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void awus()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void awut()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void amus(NativeLayouts.NativeBlob095* slot)
	{
		ClearSlot(slot);
	}
}
