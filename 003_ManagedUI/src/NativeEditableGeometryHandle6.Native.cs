using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeEditableGeometryHandle6
{
	/// <summary>
	/// Holds the host's geometry type value: a new block whose first field is its pointer.
	/// </summary>
	public unsafe NativeEditableGeometryHandle6(ISurfaceRevolvedManager.IEditableGeometryType* value)
	{
		pPtr = (NativeBlob102*)Module1.@new((ulong)sizeof(NativeBlob102));
		*(ISurfaceRevolvedManager.IEditableGeometryType**)pPtr = value;
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void DestroyHandle()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void FinalizeHandle()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetEditableGeometryHandle(NativeBlob102* slot)
	{
		ClearSlot(slot);
	}
}
