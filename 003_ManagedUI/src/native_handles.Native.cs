using System;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeModelHandle13
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void DestroyOwned()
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

partial class ModelObserverHandle19
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void DestroyOwned()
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
	internal static unsafe void ResetConeManagerPointer(NativeLayouts.NativeBlob047* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetObserverPointer(NativeLayouts.NativeRecord92* slot, ManagedUI.Interop.OpaqueBlock030* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
