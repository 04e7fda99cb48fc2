using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class CylinderManagerHandle
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void appc()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void appd()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void abno(NativeLayouts.NativeBlob050* slot)
	{
		ClearSlot(slot);
	}
}
