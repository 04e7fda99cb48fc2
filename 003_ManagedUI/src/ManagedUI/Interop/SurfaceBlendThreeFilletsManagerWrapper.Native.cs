using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;
using NativeLayouts;

partial class ModelObserverHandle2
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe ModelObserverHandle2(OpaqueBlock040* ptr)
	{
		pPtr = (NativeRecord102*)Module1.@new((ulong)sizeof(NativeRecord102));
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
	internal static unsafe void ResetModelObserverHandle2(NativeLayouts.NativeRecord102* slot, ManagedUI.Interop.OpaqueBlock040* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
