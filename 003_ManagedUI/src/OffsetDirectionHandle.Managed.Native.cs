using System;
using NativeLayouts;
using ManagedUI.Interop;

partial class OffsetDirectionHandle
{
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
	internal static unsafe void ResetOffsetDirection(NativeLayouts.NativeRecord15* slot)
	{
		ClearSlot(slot);
	}
}
