using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using NativeLayouts;
using ManagedUI.Interop;

partial class ModelObserverHandle20
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void OnDispose()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void OnFinalize()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetModelObserver(NativeLayouts.NativeRecord121* slot, ManagedUI.Interop.OpaqueBlock059* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
