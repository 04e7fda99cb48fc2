using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class TextJustificationNativeHandle
{
	/// <summary>
	/// Holds the host's value: a new block whose first field is the value pointer.
	/// </summary>
	public unsafe TextJustificationNativeHandle(IDraftingNoteManager.IEditableTextJustification* value)
	{
		pPtr = (NativeLayouts.NativeBlob013*)Module1.@new((ulong)sizeof(NativeLayouts.NativeBlob013));
		*(IDraftingNoteManager.IEditableTextJustification**)pPtr = value;
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void ReleaseManagedResources()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void ReleaseNativeResources()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetTextJustificationModel(NativeLayouts.NativeBlob013* slot)
	{
		ClearSlot(slot);
	}
}
