using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class EditableGeometryTypeHandle3
{
	/// <summary>
	/// Holds the host's geometry type value: a new block whose first field is its pointer.
	/// </summary>
	public unsafe EditableGeometryTypeHandle3(ISurfaceFlatBoundaryManager.IEditableGeometryType* value)
	{
		pPtr = (NativeBlob088*)Module1.@new((ulong)sizeof(NativeBlob088));
		*(ISurfaceFlatBoundaryManager.IEditableGeometryType**)pPtr = value;
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void ReleaseManaged()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void ReleaseNative()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetEditableGeometryTypePointer(NativeBlob088* slot)
	{
		ClearSlot(slot);
	}
}
