using System;
using NativeLayouts;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;

partial class LineEndpointsManagerHandle
{
	/// <summary>
	/// Holds the host's manager: a new block whose first field is the manager pointer.
	/// </summary>
	public unsafe LineEndpointsManagerHandle(IWireframeLineEndpointsManager* manager)
	{
		pPtr = (NativeRecord14*)Module1.@new((ulong)sizeof(NativeRecord14));
		*(IWireframeLineEndpointsManager**)pPtr = manager;
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void FinalizeNativePointer()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void ReleaseNativePointer()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetEndpointsManager(NativeRecord14* slot)
	{
		ClearSlot(slot);
	}
}
