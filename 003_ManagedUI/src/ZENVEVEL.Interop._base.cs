/*
 * Handle classes over native blocks, each keeping a pointer to its block. The geometry and manager
 * handles return the interface pointer stored in the block's first pointer-sized field and reset
 * the block through Module1. Every handle's Dispose chooses native disposal or finalization by its
 * disposing flag.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

#region NativeGeometryHandle

public sealed partial class NativeGeometryHandle : IDisposable
{
	private unsafe NativeLayouts.NativeBlob062* pPtr;

	public unsafe ISurfaceBlendThreeSurfacesManager.IEditableGeometryType* GetModelPointer()
	{
		// The block's first pointer-sized field holds the model pointer; op_MemberSelection reads
		// that same field.
		var result = *(ISurfaceBlendThreeSurfacesManager.IEditableGeometryType**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	[SpecialName]
	public unsafe ISurfaceBlendThreeSurfacesManager.IEditableGeometryType* op_MemberSelection()
	{
		var result = *(ISurfaceBlendThreeSurfacesManager.IEditableGeometryType**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void reset()
	{
		Module1.ResetGeometryModel(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Dispose() passes true and then suppresses finalization; false runs the finalization
		// routine instead.
		if (disposing)
		{
			DisposeNative();
		}
		else
		{
			FinalizeNative();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

#endregion

#region NativeObserverHandle2

public sealed partial class NativeObserverHandle2 : IDisposable
{
	private unsafe NativeLayouts.NativeRecord103* pPtr;

	/// <summary>
	/// Passes both the held block and the given observer block to Module1.ResetObserver.
	/// </summary>
	public unsafe void reset(ManagedUI.Interop.OpaqueBlock041* ptr)
	{
		Module1.ResetObserver(pPtr, ptr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			DisposeNative();
		}
		else
		{
			FinalizeNative();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

#endregion

#region NativeManagerHandle

public sealed partial class NativeManagerHandle : IDisposable
{
	private unsafe NativeLayouts.NativeBlob065* pPtr;

	public unsafe ISurfaceBlendTwoSurfacesManager* GetManagerPointer()
	{
		// The same first-field read as the geometry handle, typed as the two-surface manager.
		var result = *(ISurfaceBlendTwoSurfacesManager**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	[SpecialName]
	public unsafe ISurfaceBlendTwoSurfacesManager* op_MemberSelection()
	{
		var result = *(ISurfaceBlendTwoSurfacesManager**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void reset()
	{
		Module1.ResetManagerModel(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			DisposeNative();
		}
		else
		{
			FinalizeNative();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

#endregion
