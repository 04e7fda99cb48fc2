using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class GeometryTypeObserver
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void DisposeManaged()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void DisposeUnmanaged()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetGeometryTypeObserver(NativeLayouts.Block16Part11* slot, ManagedUI.Interop.OpaqueBlock083* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
