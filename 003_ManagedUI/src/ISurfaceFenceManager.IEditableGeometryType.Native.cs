using System;
using System.CodeDom.Compiler;
using System.Runtime.ExceptionServices;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using NativeLayouts;
using ManagedUI.Interop;

partial class EditableGeometryTypeHandle2
{
	/// <summary>
	/// Holds the host's geometry type value: a new block whose first field is its pointer.
	/// </summary>
	public unsafe EditableGeometryTypeHandle2(ISurfaceFenceManager.IEditableGeometryType* value)
	{
		pPtr = (NativeBlob075*)Module1.@new((ulong)sizeof(NativeBlob075));
		*(ISurfaceFenceManager.IEditableGeometryType**)pPtr = value;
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

partial class EditableGeometryObserverHandle3
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe EditableGeometryObserverHandle3(ManagedUI.Interop.OpaqueBlock054* ptr)
	{
		pPtr = (NativeRecord116*)Module1.@new((ulong)sizeof(NativeRecord116));
		*(void**)pPtr = null;
		reset(ptr);
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void ReleaseOnFinalize()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void ReleaseOnDispose()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetEditableGeometryTypeHandle2(NativeLayouts.NativeBlob075* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetEditableGeometryObserverHandle3(NativeLayouts.NativeRecord116* slot, ManagedUI.Interop.OpaqueBlock054* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
