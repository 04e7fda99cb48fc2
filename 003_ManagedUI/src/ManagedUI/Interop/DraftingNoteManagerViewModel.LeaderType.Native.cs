using System;
using System.ComponentModel;
using System.Windows.Input;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeLeaderTypeHandle
{
	/// <summary>
	/// Holds the host's value: a new block whose first field is the value pointer.
	/// </summary>
	public unsafe NativeLeaderTypeHandle(IDraftingNoteManager.IEditableLeaderType* value)
	{
		pPtr = (NativeLayouts.NativeBlob010*)Module1.@new((ulong)sizeof(NativeLayouts.NativeBlob010));
		*(IDraftingNoteManager.IEditableLeaderType**)pPtr = value;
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
	internal static unsafe void ResetLeaderTypeHandle(NativeLayouts.NativeBlob010* slot)
	{
		ClearSlot(slot);
	}
}
