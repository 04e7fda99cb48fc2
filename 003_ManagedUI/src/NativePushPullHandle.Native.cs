using System;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativePushPullHandle
{
	/// <summary>
	/// Holds the host's value: a new block whose first field is the value pointer.
	/// </summary>
	public unsafe NativePushPullHandle(IPrimitiveBlockManager.IEditablePushPullMethod* value)
	{
		pPtr = (NativeBlob045*)Module1.@new((ulong)sizeof(NativeBlob045));
		*(IPrimitiveBlockManager.IEditablePushPullMethod**)pPtr = value;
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
	internal static unsafe void ResetNativePushPullHandle(global::NativeLayouts.NativeBlob045* slot)
	{
		ClearSlot(slot);
	}
}
