using System;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativePushPullObserverHandle
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe NativePushPullObserverHandle(ManagedUI.Interop.OpaqueBlock028* ptr)
	{
		pPtr = (NativeRecord90*)Module1.@new((ulong)sizeof(NativeRecord90));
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
	internal static unsafe void ResetNativePushPullObserverHandle(global::NativeLayouts.NativeRecord90* slot, global::ManagedUI.Interop.OpaqueBlock028* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
