using System;
using NativeLayouts;
using ManagedUI.Interop;

partial class ViewModelObserverHandle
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

partial class NativeModelHandle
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

partial class ModelObserverHandle3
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
	internal static unsafe void ResetViewModelObserver(NativeLayouts.NativeRecord106* slot, ManagedUI.Interop.OpaqueBlock044* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}

	internal static unsafe void ResetEditableGeometry(NativeLayouts.NativeBlob064* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetModelObserver(NativeLayouts.NativeRecord105* slot, ManagedUI.Interop.OpaqueBlock043* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
