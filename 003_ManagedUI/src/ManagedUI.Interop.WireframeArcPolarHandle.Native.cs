using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class WireframeArcPolarHandle
{
	/// <summary>
	/// Holds the host's manager: a new block whose first field is the manager pointer.
	/// </summary>
	public unsafe WireframeArcPolarHandle(IWireframeArcPolarManager* manager)
	{
		pPtr = (NativeBlob120*)Module1.@new((ulong)sizeof(NativeBlob120));
		*(IWireframeArcPolarManager**)pPtr = manager;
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

	private unsafe void ReleaseNative()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetPolarManagerPointer(NativeLayouts.NativeBlob120* slot)
	{
		ClearSlot(slot);
	}
}
