using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class CylinderObserverHandle
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe CylinderObserverHandle(ManagedUI.Interop.OpaqueBlock033* ptr)
	{
		pPtr = (NativeRecord95*)Module1.@new((ulong)sizeof(NativeRecord95));
		*(void**)pPtr = null;
		reset(ptr);
	}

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
	internal static unsafe void ResetCylinderObserverHandle(NativeLayouts.NativeRecord95* slot, ManagedUI.Interop.OpaqueBlock033* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
