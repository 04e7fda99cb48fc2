using ZENVEVEL.Interop;
using System;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeSelectionHandle
{
	/// <summary>
	/// Holds the host's value: a new block whose first field is the value pointer.
	/// </summary>
	public unsafe NativeSelectionHandle(IMeshFromEntitiesManager.IEditableSelectionType* value)
	{
		pPtr = (NativeLayouts.NativeBlob037*)Module1.@new((ulong)sizeof(IMeshFromEntitiesManager.IEditableSelectionType*));
		*(IMeshFromEntitiesManager.IEditableSelectionType**)pPtr = value;
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void OnDispose()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void OnFinalize()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

partial class NativeModelObserverHandle13
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe NativeModelObserverHandle13(ManagedUI.Interop.OpaqueBlock026* ptr)
	{
		pPtr = (NativeLayouts.NativeRecord88*)Module1.@new((ulong)sizeof(void*));
		*(void**)pPtr = null;
		reset(ptr);
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void OnDispose()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void OnFinalize()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetSelectionTypePointer(global::NativeLayouts.NativeBlob037* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetSelectionTypeObserverPointer(global::NativeLayouts.NativeRecord88* slot, global::ManagedUI.Interop.OpaqueBlock026* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
