using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class SpiralManagerHandle
{
	/// <summary>
	/// Holds the host's manager: a new block whose first field is the manager pointer.
	/// </summary>
	public unsafe SpiralManagerHandle(IWireframeSpiralManager* manager)
	{
		pPtr = (NativeLayouts.NativeRecord39*)Module1.@new((ulong)sizeof(IWireframeSpiralManager*));
		*(IWireframeSpiralManager**)pPtr = manager;
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void OnDestroy()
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
	internal static unsafe void ResetSpiralManager(NativeLayouts.NativeRecord39* slot)
	{
		ClearSlot(slot);
	}
}
