using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;
using NativeLayouts;

partial class NativeRectangleManagerHandle
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void DestroyPointer()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void FinalizePointer()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

partial class NativeObserverHandle5
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void DestroyPointer()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void FinalizePointer()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

partial class EditableGeometryTypeHandle
{
	/// <summary>
	/// Holds the host's value: a new block whose first field is the value pointer.
	/// </summary>
	public unsafe EditableGeometryTypeHandle(IWireframeRectangleManager.IEditableGeometryType* value)
	{
		pPtr = (NativeLayouts.NativeRecord34*)Module1.@new((ulong)sizeof(IWireframeRectangleManager.IEditableGeometryType*));
		*(IWireframeRectangleManager.IEditableGeometryType**)pPtr = value;
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void DestroyPointer()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void FinalizePointer()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

partial class GeometryTypeObserverHandle
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void DestroyPointer()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void FinalizePointer()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetNativeRectangleManagerHandle(NativeLayouts.NativeRecord35* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetNativeObserverHandle5(NativeLayouts.Block16Part77* slot, ManagedUI.Interop.NativeObserverCallbacks* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}

	internal static unsafe void ResetEditableGeometryTypeHandle(NativeLayouts.NativeRecord34* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetGeometryTypeObserverHandle(NativeLayouts.Block16Part76* slot, ManagedUI.Interop.NativeGeometryObserverCallbacks* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
