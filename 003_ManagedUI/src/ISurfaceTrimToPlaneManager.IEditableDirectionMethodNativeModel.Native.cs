using System;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeDirectionMethodHolder
{
	/// <summary>
	/// Holds the host's direction value: a new block whose first field is its pointer.
	/// </summary>
	public unsafe NativeDirectionMethodHolder(ISurfaceTrimToPlaneManager.IEditableDirectionMethod* value)
	{
		pPtr = (NativeBlob112*)Module1.@new((ulong)sizeof(NativeBlob112));
		*(ISurfaceTrimToPlaneManager.IEditableDirectionMethod**)pPtr = value;
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void DestroyNativePointer()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void FinalizeNativePointer()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void CSharp_std_shared_ptr_ZENVEVEL_Interop_ISurfaceTrimToPlaneManager_IEditableDirectionMethod__reset(NativeLayouts.NativeBlob112* slot)
	{
		ClearSlot(slot);
	}
}
