using System;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class UnmanagedTargetHandle
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void DestroyInstance()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void FinalizeInstance()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetUnmanagedTargetHandle(NativeLayouts.Block16Part33* slot, ManagedUI.Interop.OpaqueBlock105* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
