using System;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class ObserverHandle
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe ObserverHandle(OpaqueBlock097* ptr)
	{
		pPtr = (Block16Part25*)Module1.@new((ulong)sizeof(Block16Part25));
		*(void**)pPtr = null;
		reset(ptr);
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void ReleaseManaged()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void ReleaseUnmanaged()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

partial class PolarObserverHandle
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe PolarObserverHandle(OpaqueBlock098* ptr)
	{
		pPtr = (Block16Part26*)Module1.@new((ulong)sizeof(Block16Part26));
		*(void**)pPtr = null;
		reset(ptr);
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void ReleaseManaged()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void ReleaseUnmanaged()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetObserverHandle(global::NativeLayouts.Block16Part25* slot, global::ManagedUI.Interop.OpaqueBlock097* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}

	internal static unsafe void ResetPolarObserverHandle(global::NativeLayouts.Block16Part26* slot, global::ManagedUI.Interop.OpaqueBlock098* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
