using System;
using System.Runtime.InteropServices;

partial class ChamferEntitiesObserverHandle
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe ChamferEntitiesObserverHandle(ManagedUI.Interop.OpaqueBlock104* ptr)
	{
		pPtr = (NativeLayouts.Block16Part32*)Module1.@new((ulong)sizeof(NativeLayouts.Block16Part32));
		*(void**)pPtr = null;
		reset(ptr);
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: delete the observer the block
	/// owns (detached, its GCHandle freed), then free the block.
	/// </summary>
	private unsafe void DestroyNative()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void FinalizeNative()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetModelObserver(NativeLayouts.Block16Part32* slot, ManagedUI.Interop.OpaqueBlock104* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
