using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class EditableGeometryObserverHandle
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void ReleaseOnDispose()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void ReleaseOnFinalize()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetEditableGeometryObserver(NativeLayouts.NativeRecord114* slot, ManagedUI.Interop.OpaqueBlock052* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
