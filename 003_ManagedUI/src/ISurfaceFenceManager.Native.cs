using System;
using System.CodeDom.Compiler;
using System.Runtime.ExceptionServices;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using NativeLayouts;
using ManagedUI.Interop;

partial class SurfaceFenceManagerHandle
{
	/// <summary>
	/// Holds the host's manager: a new block whose first field is its pointer.
	/// </summary>
	public unsafe SurfaceFenceManagerHandle(ISurfaceFenceManager* value)
	{
		pPtr = (NativeBlob076*)Module1.@new((ulong)sizeof(NativeBlob076));
		*(ISurfaceFenceManager**)pPtr = value;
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

partial class SurfaceFenceObserverHandle
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe SurfaceFenceObserverHandle(ManagedUI.Interop.OpaqueBlock055* ptr)
	{
		pPtr = (NativeRecord117*)Module1.@new((ulong)sizeof(NativeRecord117));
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
	internal static unsafe void ResetSurfaceFenceManagerHandle(NativeLayouts.NativeBlob076* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetSurfaceFenceObserverHandle(NativeLayouts.NativeRecord117* slot, ManagedUI.Interop.OpaqueBlock055* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
