using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeSurfaceObserverHandle
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe NativeSurfaceObserverHandle(OpaqueBlock076* ptr)
	{
		pPtr = (Block16Part04*)Module1.@new((ulong)sizeof(Block16Part04));
		*(void**)pPtr = null;
		reset(ptr);
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void DestroyHandle()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void FinalizeHandle()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetNativeSurfaceObserverHandle(NativeLayouts.Block16Part04* slot, ManagedUI.Interop.OpaqueBlock076* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
