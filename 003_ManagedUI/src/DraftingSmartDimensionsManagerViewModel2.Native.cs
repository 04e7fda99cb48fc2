using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;
using NativeLayouts;

partial class NativeWitnessVisibleHandle
{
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

partial class WitnessVisibleObserver
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void ReleaseOnFinalize()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void ReleaseOnDispose()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetNativeWitnessVisibleHandle(NativeLayouts.NativeBlob027* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetWitnessVisibleObserver(NativeLayouts.NativeRecord83* slot, OpaqueBlock021* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
