using System;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class DirectionMethodNativeHandle
{
	/// <summary>
	/// Holds the host's value: a new block whose first field is the value pointer.
	/// </summary>
	public unsafe DirectionMethodNativeHandle(IWireframeLineParallelManager.IEditableDirectionMethod* value)
	{
		pPtr = (NativeRecord21*)Module1.@new((ulong)sizeof(NativeRecord21));
		*(IWireframeLineParallelManager.IEditableDirectionMethod**)pPtr = value;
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
	internal static unsafe void ResetDirectionMethodPointer(NativeLayouts.NativeRecord21* slot)
	{
		ClearSlot(slot);
	}
}
