using System;
using ManagedUI.Interop;
using NativeLayouts;

partial class SurfaceFilletToPlaneHandle
{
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

partial class ManagedPointerHandle
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void DisposeNative()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void FinalizeNative()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void adxo(NativeBlob084* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void adzk(NativeRecord1252* slot, OpaqueBlock063* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
