using System;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeObserverReference
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void auob()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void auoc()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ajer(NativeLayouts.Block16Part60* slot, ManagedUI.Interop.OpaqueBlock132* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
