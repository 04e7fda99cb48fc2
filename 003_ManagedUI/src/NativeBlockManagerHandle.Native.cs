using System;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeBlockManagerHandle
{
	/// <summary>
	/// Holds the host's manager: a new block whose first field is the manager pointer.
	/// </summary>
	public unsafe NativeBlockManagerHandle(IPrimitiveBlockManager* manager)
	{
		pPtr = (NativeBlob046*)Module1.@new((ulong)sizeof(NativeBlob046));
		*(IPrimitiveBlockManager**)pPtr = manager;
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
	internal static unsafe void ResetNativeBlockManagerHandle(global::NativeLayouts.NativeBlob046* slot)
	{
		ClearSlot(slot);
	}
}
