using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class DrawDirectionNativeHandle
{
	/// <summary>
	/// Holds the host's value: a new block whose first field is the value pointer.
	/// </summary>
	public unsafe DrawDirectionNativeHandle(IDraftingNoteManager.IEditableDrawDirection* value)
	{
		pPtr = (NativeLayouts.NativeBlob008*)Module1.@new((ulong)sizeof(NativeLayouts.NativeBlob008));
		*(IDraftingNoteManager.IEditableDrawDirection**)pPtr = value;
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
	internal static unsafe void ResetDrawDirectionModel(NativeLayouts.NativeBlob008* slot)
	{
		ClearSlot(slot);
	}
}
