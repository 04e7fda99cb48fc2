using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;
using NativeLayouts;

partial class NativeEditableGeometryHandle
{
	/// <summary>
	/// Holds the host's value: a new block whose first field is its pointer.
	/// </summary>
	public unsafe NativeEditableGeometryHandle(ISurfaceBlendThreeFilletsManager.IEditableGeometryType* value)
	{
		pPtr = (NativeBlob060*)Module1.@new((ulong)sizeof(NativeBlob060));
		*(ISurfaceBlendThreeFilletsManager.IEditableGeometryType**)pPtr = value;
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

	private unsafe void ReleaseUnmanaged()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

partial class ModelObserverProxy
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe ModelObserverProxy(OpaqueBlock039* ptr)
	{
		pPtr = (NativeRecord101*)Module1.@new((ulong)sizeof(NativeRecord101));
		*(void**)pPtr = null;
		reset(ptr);
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void ReleaseManaged()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void ReleaseUnmanaged()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetNativeEditableGeometryHandle(NativeLayouts.NativeBlob060* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetModelObserverProxy(NativeLayouts.NativeRecord101* slot, ManagedUI.Interop.OpaqueBlock039* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
