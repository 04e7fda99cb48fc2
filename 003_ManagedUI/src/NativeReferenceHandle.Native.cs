using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeReferenceHandle
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe NativeReferenceHandle(ManagedUI.Interop.OpaqueBlock133* ptr)
	{
		pPtr = (NativeLayouts.Block16Part61*)Module1.@new((ulong)sizeof(NativeLayouts.Block16Part61));
		*(void**)pPtr = null;
		reset(ptr);
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void DestroyReference()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void FinalizeReference()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetReference(NativeLayouts.Block16Part61* slot, ManagedUI.Interop.OpaqueBlock133* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
