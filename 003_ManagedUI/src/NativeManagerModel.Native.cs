using System;
using System.Runtime.ExceptionServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeManagerModel
{
	/// <summary>
	/// Holds the host's manager: a new block whose first field is its pointer.
	/// </summary>
	public unsafe NativeManagerModel(ISurfacePowerSurfaceManager* manager)
	{
		pPtr = (NativeBlob100*)Module1.@new((ulong)sizeof(NativeBlob100));
		*(ISurfacePowerSurfaceManager**)pPtr = manager;
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void Destroy()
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
	internal static unsafe void ResetManagerModel(NativeLayouts.NativeBlob100* slot)
	{
		ClearSlot(slot);
	}
}
