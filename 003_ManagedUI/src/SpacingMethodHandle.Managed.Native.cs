using System;
using NativeLayouts;
using ManagedUI.Interop;

partial class SpacingMethodHandle
{
	/// <summary>
	/// Holds the host's value: a new block whose first field is the value pointer.
	/// </summary>
	public unsafe SpacingMethodHandle(IWireframeLineNormalChainManager.IEditableSpacingMethod* value)
	{
		pPtr = (NativeRecord16*)Module1.@new((ulong)sizeof(NativeRecord16));
		*(IWireframeLineNormalChainManager.IEditableSpacingMethod**)pPtr = value;
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void DestroyNative()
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
	internal static unsafe void ResetSpacingMethod(NativeLayouts.NativeRecord16* slot)
	{
		ClearSlot(slot);
	}
}
