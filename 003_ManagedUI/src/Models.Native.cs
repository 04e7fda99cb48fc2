using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class DraftGeometryTypeHandle
{
	/// <summary>
	/// Holds the host's value: a new block whose first field is its pointer.
	/// </summary>
	public unsafe DraftGeometryTypeHandle(ISurfaceDraftManager.IEditableGeometryType* value)
	{
		pPtr = (NativeBlob068*)Module1.@new((ulong)sizeof(NativeBlob068));
		*(ISurfaceDraftManager.IEditableGeometryType**)pPtr = value;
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

partial class DraftGeometryTypeObserverHandle
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe DraftGeometryTypeObserverHandle(OpaqueBlock047* ptr)
	{
		pPtr = (NativeRecord109*)Module1.@new((ulong)sizeof(NativeRecord109));
		*(void**)pPtr = null;
		reset(ptr);
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: delete the observer the block
	/// owns (detached, its GCHandle freed), then free the block.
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
	internal static unsafe void ResetDraftGeometryTypeObserverHandle(NativeLayouts.NativeRecord109* slot, ManagedUI.Interop.OpaqueBlock047* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}

	internal static unsafe void ResetDraftGeometryTypeHandle(NativeLayouts.NativeBlob068* slot)
	{
		ClearSlot(slot);
	}
}
