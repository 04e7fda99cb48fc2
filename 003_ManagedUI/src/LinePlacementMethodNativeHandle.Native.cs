using System;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class LinePlacementMethodNativeHandle
{
	/// <summary>
	/// Holds the host's value: a new block whose first field is the value pointer.
	/// </summary>
	public unsafe LinePlacementMethodNativeHandle(IWireframeLineParallelManager.IEditableLinePlacementMethod* value)
	{
		pPtr = (NativeRecord22*)Module1.@new((ulong)sizeof(NativeRecord22));
		*(IWireframeLineParallelManager.IEditableLinePlacementMethod**)pPtr = value;
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void ReleaseOnDispose()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void ReleaseOnFinalize()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetLinePlacementMethodPointer(NativeLayouts.NativeRecord22* slot)
	{
		ClearSlot(slot);
	}
}
