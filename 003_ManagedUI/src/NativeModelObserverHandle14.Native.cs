using System;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeModelObserverHandle14
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void apkp()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void apkq()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void abii(global::NativeLayouts.NativeRecord91* slot, global::ManagedUI.Interop.OpaqueBlock029* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
