using System;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeModelHandle6
{
	/// <summary>
	/// Holds the host's manager: a new block whose first field is the manager pointer.
	/// </summary>
	public unsafe NativeModelHandle6(IWireframeChamferChainsManager* manager)
	{
		pPtr = (NativeBlob124*)Module1.@new((ulong)sizeof(NativeBlob124));
		*(IWireframeChamferChainsManager**)pPtr = manager;
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void DestroyNativeModel()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void FinalizeNativeModel()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetNativeModelPointer(NativeLayouts.NativeBlob124* slot)
	{
		ClearSlot(slot);
	}
}
