using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeEditableGeometryHandle2
{
	/// <summary>
	/// Holds the host's value: a new block whose first field is its pointer.
	/// </summary>
	public unsafe NativeEditableGeometryHandle2(ISurfaceExtrudeManager.IEditableGeometryType* value)
	{
		pPtr = (NativeBlob073*)Module1.@new((ulong)sizeof(NativeBlob073));
		*(ISurfaceExtrudeManager.IEditableGeometryType**)pPtr = value;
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
	internal static unsafe void ResetEditableGeometryType(NativeLayouts.NativeBlob073* slot)
	{
		ClearSlot(slot);
	}
}
