using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using CNCSoftware.MVVM;
using ManagedUI.Interop;
using ZENVEVEL.Interop;
using NativeLayouts;

partial class SmartDimensionsTextDirectionHandle
{
	/// <summary>
	/// Holds the host's value: a new block whose first field is the value pointer.
	/// </summary>
	public unsafe SmartDimensionsTextDirectionHandle(IDraftingSmartDimensionsManager.IEditableTextDirection* value)
	{
		pPtr = (NativeLayouts.NativeBlob024*)Module1.@new((ulong)sizeof(NativeLayouts.NativeBlob024));
		*(IDraftingSmartDimensionsManager.IEditableTextDirection**)pPtr = value;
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

partial class DirectionModelObserver
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe DirectionModelObserver(ManagedUI.Interop.OpaqueBlock018* ptr)
	{
		pPtr = (NativeLayouts.NativeRecord80*)Module1.@new((ulong)sizeof(NativeLayouts.NativeRecord80));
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
	internal static unsafe void ResetSmartDimensionsTextDirectionHandle(NativeLayouts.NativeBlob024* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetDirectionModelObserver(NativeLayouts.NativeRecord80* slot, OpaqueBlock018* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
