using System.Runtime.InteropServices;
using System;
using System.Runtime.ExceptionServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeGeometryObserverHandle2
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
	internal static unsafe void ResetNativeGeometryObserverHandle2(global::NativeLayouts.NativeRecord99* slot, global::ManagedUI.Interop.OpaqueBlock037* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
