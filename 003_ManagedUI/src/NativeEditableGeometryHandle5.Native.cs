using System;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeEditableGeometryHandle5
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void awvo()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void awvp()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void amuq(NativeLayouts.NativeBlob094* slot)
	{
		ClearSlot(slot);
	}
}
