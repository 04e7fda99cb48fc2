using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeEditableGeometryHandle3
{
	/// <summary>
	/// Holds the host's value: a new block whose first field is its pointer.
	/// </summary>
	public unsafe NativeEditableGeometryHandle3(ISurfaceOverflowUVManager.IEditableGeometryType* value)
	{
		pPtr = (NativeBlob096*)Module1.@new((ulong)sizeof(NativeBlob096));
		*(ISurfaceOverflowUVManager.IEditableGeometryType**)pPtr = value;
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
	internal static unsafe void ResetNativeEditableGeometryHandle3(NativeLayouts.NativeBlob096* slot)
	{
		ClearSlot(slot);
	}
}
