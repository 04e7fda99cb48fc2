using ZENVEVEL.Interop;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeRectangularGeometryHandle
{
	/// <summary>
	/// Holds the host's value: a new block whose first field is the value pointer.
	/// </summary>
	public unsafe NativeRectangularGeometryHandle(IWireframeRectangularShapesManager.IEditableGeometryType* value)
	{
		pPtr = (NativeRecord36*)Module1.@new((ulong)sizeof(IWireframeRectangularShapesManager.IEditableGeometryType*));
		*(IWireframeRectangularShapesManager.IEditableGeometryType**)pPtr = value;
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void DestroyNative()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void FinalizeNative()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetRectangularGeometry(NativeRecord36* slot)
	{
		ClearSlot(slot);
	}
}
