using System;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativePushPullObserverHandle
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void aplp()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void aplq()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void abih(global::NativeLayouts.NativeRecord90* slot, global::ManagedUI.Interop.OpaqueBlock028* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
