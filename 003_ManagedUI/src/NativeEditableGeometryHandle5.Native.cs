using System;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeEditableGeometryHandle5
{
	/// <summary>
	/// Holds the host's geometry type value: a new block whose first field is its pointer.
	/// </summary>
	public unsafe NativeEditableGeometryHandle5(ISurfaceOffsetManager.IEditableGeometryType* value)
	{
		pPtr = (NativeBlob094*)Module1.@new((ulong)sizeof(NativeBlob094));
		*(ISurfaceOffsetManager.IEditableGeometryType**)pPtr = value;
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void ReleaseOnFinalize()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void ReleaseOnDispose()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetNativeEditableGeometryHandle5(NativeLayouts.NativeBlob094* slot)
	{
		ClearSlot(slot);
	}
}
