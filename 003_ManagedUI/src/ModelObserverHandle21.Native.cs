using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class ModelObserverHandle21
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe ModelObserverHandle21(OpaqueBlock061* ptr)
	{
		pPtr = (NativeRecord1232*)Module1.@new((ulong)sizeof(NativeRecord1232));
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
	internal static unsafe void ResetModelObserverHandle21(NativeLayouts.NativeRecord1232* slot, ManagedUI.Interop.OpaqueBlock061* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
