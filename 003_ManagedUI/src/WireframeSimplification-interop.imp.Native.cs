using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeSplineCurvesHandle
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void ReleasePointer()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void ReleasePointerOnFinalize()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

partial class NativeCurvesObserver
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void ReleasePointer()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void ReleasePointerOnFinalize()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void SharedPtr_IWireframeSplineCurvesManager_reset(NativeLayouts.NativeRecord43* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void SharedPtr_EditableWireframeSplineCurvesOptions_reset(NativeLayouts.Block16Part85* slot, global::ManagedUI.Interop.NativeCurvesObserverCallbacks* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
