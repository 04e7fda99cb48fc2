using System;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativePushPullHandle
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void apln()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void aplo()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void abgv(global::NativeLayouts.NativeBlob045* slot)
	{
		ClearSlot(slot);
	}
}
