using System;
using ManagedUI.Interop;

public sealed unsafe partial class NativeWrappingHandle : IDisposable
{
	private NativeInterop.Blob16L* pPtr;

	/// <summary>
	/// Allocates a 16-byte native block and builds the wrapper in it; memory is null if the
	/// allocation fails, and then pPtr stays null.
	/// </summary>
	public NativeWrappingHandle(NativeInterop.NativeBlock* t)
	{
		NativeInterop.Blob16L* memory = (NativeInterop.Blob16L*)Module1.@new((ulong)16);
		// Tracks whether construction finished so that a throw from ConstructNativeWrapping frees the raw memory
		// instead of leaking it.
		bool constructed = false;
		try
		{
			// After ConstructNativeWrapping succeeds, the handle owns the memory; Dispose or the finalizer releases
			// it.
			pPtr = memory != null ? Module1.ConstructNativeWrapping(memory, t) : null;
			constructed = true;
		}
		finally
		{
			// 'Operator delete' takes an extra size_t parameter specifying the size of the object being deallocated.
			if (!constructed) Module1.delete(memory, 16);
		}
	}

	public NativeInterop.NativeBlock* get()
	{
		// Dereferences pPtr without checking it, so this fails if the allocation returned null.
		NativeInterop.NativeBlock* result = *(NativeInterop.NativeBlock**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	public void reset()
	{
		Module1.ResetNativeWrappingHandle(pPtr);
		GC.KeepAlive(this);
	}

	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose(System.Boolean disposing)
	{
		// Deterministic and finalizer paths each use their own release routine for the 16-byte
		// block.
		if (disposing)
		{
			this.ReleaseOnDispose();
		}
		else
		{
			// This is a finalizer call - cleanup unmanaged resources only.
			this.ReleaseOnFinalize();
		}
	}

	public void Dispose()
	{
		// Dispose(true) runs before SuppressFinalize, so a failed release leaves the finalizer
		// armed.
		Dispose(true);
		GC.SuppressFinalize(this);
		// Since the JIT extends the scope of local pointers to the end of the method,
		// this ensures that the memory isn't cleaned up due to GCs prior to arriving at
		// this call.
		GC.KeepAlive(this);
	}

}
