using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class EditableGeometryObserverHandle2
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe EditableGeometryObserverHandle2(ManagedUI.Interop.OpaqueBlock122* ptr)
	{
		pPtr = (NativeLayouts.Block16Part50*)Module1.@new((ulong)sizeof(void*));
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
	internal static unsafe void ResetEditableGeometryObserverHandle2(global::NativeLayouts.Block16Part50* slot, global::ManagedUI.Interop.OpaqueBlock122* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
