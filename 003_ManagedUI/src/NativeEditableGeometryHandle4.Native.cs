using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeEditableGeometryHandle4
{
	/// <summary>
	/// Holds the host's value: a new block whose first field is the value pointer.
	/// </summary>
	public unsafe NativeEditableGeometryHandle4(IWireframeEllipseManager.IEditableGeometryType* value)
	{
		pPtr = (NativeLayouts.NativeRecord8*)Module1.@new((ulong)sizeof(IWireframeEllipseManager.IEditableGeometryType*));
		*(IWireframeEllipseManager.IEditableGeometryType**)pPtr = value;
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
	internal static unsafe void ResetNativeEditableGeometryHandle4(global::NativeLayouts.NativeRecord8* slot)
	{
		ClearSlot(slot);
	}
}
