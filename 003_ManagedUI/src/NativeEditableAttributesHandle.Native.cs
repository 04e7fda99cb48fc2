using System;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeEditableAttributesHandle
{
	/// <summary>
	/// Holds the host's attributes method value: a new block whose first field is its pointer.
	/// </summary>
	public unsafe NativeEditableAttributesHandle(ISurfaceFromSolidsManager.IEditableAttributesMethod* value)
	{
		pPtr = (NativeBlob090*)Module1.@new((ulong)sizeof(NativeBlob090));
		*(ISurfaceFromSolidsManager.IEditableAttributesMethod**)pPtr = value;
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void DisposeNative()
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
	internal static unsafe void ResetNativeEditableAttributesHandle(NativeLayouts.NativeBlob090* slot)
	{
		ClearSlot(slot);
	}
}
