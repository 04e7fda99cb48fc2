using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using NativeLayouts;
using ManagedUI.Interop;

partial class ArcEndpointsManagerHandle
{
	/// <summary>
	/// Holds the host's manager: a new block whose first field is the manager pointer.
	/// </summary>
	public unsafe ArcEndpointsManagerHandle(IWireframeArcEndpointsManager* manager)
	{
		pPtr = (NativeBlob118*)Module1.@new((ulong)sizeof(NativeBlob118));
		*(IWireframeArcEndpointsManager**)pPtr = manager;
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void ReleaseManaged()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void ReleaseUnmanaged()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetArcEndpointsManagerHandle(global::NativeLayouts.NativeBlob118* slot)
	{
		ClearSlot(slot);
	}
}
