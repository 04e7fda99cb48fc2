using ZENVEVEL.Interop;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeWireframeModelHandle
{
	/// <summary>
	/// Holds the host's value: a new block whose first field is the value pointer.
	/// </summary>
	public unsafe NativeWireframeModelHandle(IWireframePolygonManager.IEditableGeometryType* value)
	{
		pPtr = (NativeRecord32*)Module1.@new((ulong)sizeof(IWireframePolygonManager.IEditableGeometryType*));
		*(IWireframePolygonManager.IEditableGeometryType**)pPtr = value;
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
	internal static unsafe void ResetWireframeModel(NativeRecord32* slot)
	{
		ClearSlot(slot);
	}
}
