using System;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeModelReference
{
	/// <summary>
	/// Holds the host's value: a new block whose first field is the value pointer.
	/// </summary>
	public unsafe NativeModelReference(IWireframeLineNormalGridManager.IEditableOffsetDirection* value)
	{
		pPtr = (NativeRecord18*)Module1.@new((ulong)sizeof(NativeRecord18));
		*(IWireframeLineNormalGridManager.IEditableOffsetDirection**)pPtr = value;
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
	internal static unsafe void ResetNativeModelReference(NativeLayouts.NativeRecord18* slot)
	{
		ClearSlot(slot);
	}
}
