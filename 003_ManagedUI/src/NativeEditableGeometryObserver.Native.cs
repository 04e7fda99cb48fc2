using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeEditableGeometryObserver
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe NativeEditableGeometryObserver(ManagedUI.Interop.OpaqueBlock087* ptr)
	{
		pPtr = (Block16Part15*)Module1.@new((ulong)sizeof(Block16Part15));
		*(void**)pPtr = null;
		reset(ptr);
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void DestroyPointer()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void FinalizePointer()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetEditableGeometryObserver(NativeLayouts.Block16Part15* slot, ManagedUI.Interop.OpaqueBlock087* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
