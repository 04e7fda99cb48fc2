using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class WireframeCurveOnOneEdgeNativeHandle
{
	/// <summary>
	/// Holds the host's manager: a new block whose first field is the manager pointer.
	/// </summary>
	public unsafe WireframeCurveOnOneEdgeNativeHandle(IWireframeCurveOnOneEdgeManager* manager)
	{
		pPtr = (NativeRecord2*)Module1.@new((ulong)sizeof(NativeRecord2));
		*(IWireframeCurveOnOneEdgeManager**)pPtr = manager;
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void DestroyManaged()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void DestroyNative()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetOneEdgeModel(NativeLayouts.NativeRecord2* slot)
	{
		ClearSlot(slot);
	}
}
