using System;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeBlockManagerHandle
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void apkn()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void apko()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void abgx(global::NativeLayouts.NativeBlob046* slot)
	{
		ClearSlot(slot);
	}
}
