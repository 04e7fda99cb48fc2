using System;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeAttributesObserverHandle
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe NativeAttributesObserverHandle(ManagedUI.Interop.OpaqueBlock069* ptr)
	{
		pPtr = (NativeRecord1312*)Module1.@new((ulong)sizeof(NativeRecord1312));
		*(void**)pPtr = null;
		reset(ptr);
	}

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
	internal static unsafe void ResetNativeAttributesObserverHandle(NativeLayouts.NativeRecord1312* slot, ManagedUI.Interop.OpaqueBlock069* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
