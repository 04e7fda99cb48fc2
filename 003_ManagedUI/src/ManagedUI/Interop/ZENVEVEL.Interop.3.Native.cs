using ZENVEVEL.Interop;
using ManagedUI.Interop;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using MCCoreBase.ViewModels.Entity;
using NativeLayouts;

partial class NativeAutomaticManagerHandle
{
	/// <summary>
	/// Holds the host's manager: a new block whose first field is the manager pointer.
	/// </summary>
	public unsafe NativeAutomaticManagerHandle(IWireframeSplineAutomaticManager* manager)
	{
		pPtr = (NativeRecord40*)Module1.@new((ulong)sizeof(NativeRecord40));
		*(IWireframeSplineAutomaticManager**)pPtr = manager;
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

partial class NativeAutomaticManagerObserverHandle
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe NativeAutomaticManagerObserverHandle(NativeObserverCallbacks2* ptr)
	{
		pPtr = (Block16Part82*)Module1.@new((ulong)sizeof(Block16Part82));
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

partial class NativeBlendedManagerHandle
{
	/// <summary>
	/// Holds the host's manager: a new block whose first field is the manager pointer.
	/// </summary>
	public unsafe NativeBlendedManagerHandle(IWireframeSplineBlendedManager* manager)
	{
		pPtr = (NativeRecord41*)Module1.@new((ulong)sizeof(NativeRecord41));
		*(IWireframeSplineBlendedManager**)pPtr = manager;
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

partial class NativeBlendedManagerObserverHandle
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe NativeBlendedManagerObserverHandle(NativeBlendedObserverCallbacks* ptr)
	{
		pPtr = (Block16Part83*)Module1.@new((ulong)sizeof(Block16Part83));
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
	internal static unsafe void ResetNativeAutomaticManagerHandle(NativeLayouts.NativeRecord40* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetNativeAutomaticManagerObserverHandle(NativeLayouts.Block16Part82* slot, ManagedUI.Interop.NativeObserverCallbacks2* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}

	internal static unsafe void ResetNativeBlendedManagerHandle(NativeLayouts.NativeRecord41* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetNativeBlendedManagerObserverHandle(NativeLayouts.Block16Part83* slot, ManagedUI.Interop.NativeBlendedObserverCallbacks* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
