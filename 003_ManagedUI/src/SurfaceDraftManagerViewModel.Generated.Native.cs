using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Windows;
using MCCoreBase.Interop;
using MCCoreBase.Interop.Planes;
using ManagedUI;
using ManagedUI.Interop;
using ZENVEVEL.Interop;
using NativeLayouts;

partial class NativeDraftDirectionHandle
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void DoDispose()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void DoFinalize()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

partial class DraftDirectionObserverHandle
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void DoDispose()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void DoFinalize()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetDraftDirection(NativeLayouts.NativeBlob066* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetDraftDirectionObserver(NativeLayouts.NativeRecord107* slot, ManagedUI.Interop.OpaqueBlock045* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
