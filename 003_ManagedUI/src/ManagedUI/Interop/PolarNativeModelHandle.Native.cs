using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using NativeLayouts;
using ManagedUI.Interop;

partial class PolarNativeModelHandle
{
	/// <summary>
	/// Holds the host's manager: a new block whose first field is the manager pointer.
	/// </summary>
	public unsafe PolarNativeModelHandle(IWireframeArcPolarEndpointsManager* manager)
	{
		pPtr = (NativeBlob119*)Module1.@new((ulong)sizeof(NativeBlob119));
		*(IWireframeArcPolarEndpointsManager**)pPtr = manager;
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
	internal static unsafe void ResetPolarNativeModelHandle(global::NativeLayouts.NativeBlob119* slot)
	{
		ClearSlot(slot);
	}
}
