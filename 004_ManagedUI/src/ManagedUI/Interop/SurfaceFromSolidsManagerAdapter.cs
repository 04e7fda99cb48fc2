/*
 * Managed handle classes that each own one native block behind `pPtr`. Accessors read the
 * interface pointer stored at the start of that block. `reset` passes the block to a matching
 * `Module1` function. Disposal goes to `DestroyHandle` when disposing and to `FinalizeHandle`
 * otherwise. Every method ends with `GC.KeepAlive(this)`, so the handle cannot be finalized while
 * its native block is in use.
 */
#pragma warning disable 1591
using ManagedUI.Interop;
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

public sealed partial class NativeModelHandle15 : IDisposable
{
	private unsafe NativeInterop.NativeSpanLumen* pPtr;

	public unsafe ISurfaceNetManager.IEditableGeometryType* @get()
	{
		// The block's first field is read as an interface pointer. `@get` and `op_MemberSelection`
		// return the same value.
		var result = *(ISurfaceNetManager.IEditableGeometryType**)this.pPtr;
		GC.KeepAlive(this);
		return result;
	}

	[SpecialName]
	public unsafe ISurfaceNetManager.IEditableGeometryType* op_MemberSelection()
	{
		var result = *(ISurfaceNetManager.IEditableGeometryType**)this.pPtr;
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void reset()
	{
		// Reset is delegated to native code through the block pointer; the handle object itself
		// stays usable.
		Module1.EditableGeometryTypeVMReset(this.pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Explicit disposal uses `DestroyHandle`; the finalizer path uses `FinalizeHandle`.
		if (disposing)
		{
			this.DestroyHandle();
		}
		else
		{
			this.FinalizeHandle();
		}
	}

	public void Dispose()
	{
		this.Dispose(true);
		// After explicit destruction the finalizer would have nothing left to do, so it is
		// suppressed.
		System.GC.SuppressFinalize(this);
		System.GC.KeepAlive(this);
	}
}

public sealed partial class ModelObserver3 : IDisposable
{
	private unsafe NativeInterop.NativeBlock0463* pPtr;

	public unsafe void reset()
	{
		Module1.StringConstPtrReset(this.pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			this.DestroyHandle();
		}
		else
		{
			this.FinalizeHandle();
		}
	}

	public void Dispose()
	{
		this.Dispose(true);
		System.GC.SuppressFinalize(this);
		System.GC.KeepAlive(this);
	}
}

namespace ManagedUI.Interop
{
	public sealed partial class SurfaceNetManagerHandle : IDisposable
	{
		private unsafe NativeInterop.NativeSpanMaple* pPtr;

		public unsafe ISurfaceNetManager* @get()
		{
			var result = *(ISurfaceNetManager**)this.pPtr;
			GC.KeepAlive(this);
			return result;
		}

		[SpecialName]
		public unsafe ISurfaceNetManager* op_MemberSelection()
		{
			// `NativeModelViewModel11.RawNativeModel` uses this read to reach the manager.
			var result = *(ISurfaceNetManager**)this.pPtr;
			GC.KeepAlive(this);
			return result;
		}

		public unsafe void reset()
		{
			Module1.SurfaceNetManagerReset(this.pPtr);
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.DestroyHandle();
			}
			else
			{
				this.FinalizeHandle();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
			System.GC.KeepAlive(this);
		}
	}

	public sealed partial class ValuesObserverHandle : IDisposable
	{
		private unsafe NativeInterop.NativeBlock0473* pPtr;

		/// <summary>
		/// This handle type exposes only reset and disposal, with no pointer accessor.
		/// </summary>
		public unsafe void reset()
		{
			Module1.SurfaceNetManager_ConstIteratorReset(this.pPtr);
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.DestroyHandle();
			}
			else
			{
				this.FinalizeHandle();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
			System.GC.KeepAlive(this);
		}
	}
}
