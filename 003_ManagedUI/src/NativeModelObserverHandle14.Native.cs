using System;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeModelObserverHandle14
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe NativeModelObserverHandle14(ManagedUI.Interop.OpaqueBlock029* ptr)
	{
		pPtr = (NativeRecord91*)Module1.@new((ulong)sizeof(NativeRecord91));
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
	internal static unsafe void ResetNativeModelObserverHandle14(global::NativeLayouts.NativeRecord91* slot, global::ManagedUI.Interop.OpaqueBlock029* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
