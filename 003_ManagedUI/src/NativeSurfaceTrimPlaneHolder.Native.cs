using System;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeSurfaceTrimPlaneHolder
{
	/// <summary>
	/// Holds the host's manager: a new block whose first field is its pointer.
	/// </summary>
	public unsafe NativeSurfaceTrimPlaneHolder(ISurfaceTrimToPlaneManager* value)
	{
		pPtr = (NativeBlob113*)Module1.@new((ulong)sizeof(NativeBlob113));
		*(ISurfaceTrimToPlaneManager**)pPtr = value;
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
	internal static unsafe void CSharp_std_shared_ptr_ZENVEVEL_Interop_ISurfaceTrimToPlaneManager__reset(NativeLayouts.NativeBlob113* slot)
	{
		ClearSlot(slot);
	}
}
