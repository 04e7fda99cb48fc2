using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class GridManagerObserver : IDisposable
{
	/// <summary>
	/// Gets the pointer to the native grid manager.
	/// </summary>
	public unsafe IWireframeLineNormalGridManager* GetManager()
	{
		// Reads the native manager pointer stored in the pPtr slot. The result is null once
		// reset() has run.
		IWireframeLineNormalGridManager* result = *(IWireframeLineNormalGridManager**)this.pPtr;
		// Keeps this wrapper alive until the slot has been read, so its finalizer cannot release
		// pPtr during the read.
		GC.KeepAlive(this);
		return result;
	}

	/// <summary>
	/// The operator->().
	/// </summary>
	[SpecialName]
	public unsafe IWireframeLineNormalGridManager* op_MemberSelection()
	{
		// Returns the same pointer as GetManager(). The pointer belongs to this observer and must
		// not be used after Dispose.
		IWireframeLineNormalGridManager* result = *(IWireframeLineNormalGridManager**)this.pPtr;
		GC.KeepAlive(this);
		return result;
	}

	/// <summary>
	/// Resets this instance.
	/// </summary>
	public unsafe void reset()
	{
		Module1.ResetGridManager(this.pPtr);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// The dispose core method, which releases all used resources.
	/// </summary>
	/// <param name="disposing">
	///     true if managed resources should be released; otherwise, false to release only unmanaged ones.
	/// </param>
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			// An explicit dispose destroys the observer. The finalizer path calls FinalizeObserver
			// instead.
			this.DestroyObserver();
		}
		else
		{
			this.FinalizeObserver();
		}
	}
	/// <summary>
	/// Releases all resources used by this <see cref="GridManagerObserver"/> instance.
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

	private unsafe NativeInterop.NativeChunkWillow* pPtr;
}
