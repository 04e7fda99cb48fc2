using System;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeHatchPatternHandle
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void OnDispose()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void OnFinalize()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

partial class NativeHatchPatternObserver
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void OnDispose()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void OnFinalize()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetHatchPatternReference(NativeLayouts.NativeBlob035* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetHatchPatternObserver(NativeLayouts.NativeRecord86* slot, ManagedUI.Interop.OpaqueBlock024* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
