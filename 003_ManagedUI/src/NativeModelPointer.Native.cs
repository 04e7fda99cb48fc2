using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class CurveSliceManagerHandle
{
	/// <summary>
	/// Holds the host's manager: a new block whose first field is the manager pointer.
	/// </summary>
	public unsafe CurveSliceManagerHandle(IWireframeCurveSliceManager* manager)
	{
		pPtr = (NativeRecord7*)Module1.@new((ulong)sizeof(NativeRecord7));
		*(IWireframeCurveSliceManager**)pPtr = manager;
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void _Dispose()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void _DisposeFinal()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void WireframeCurveSliceManager_reset(NativeLayouts.NativeRecord7* slot)
	{
		ClearSlot(slot);
	}
}
