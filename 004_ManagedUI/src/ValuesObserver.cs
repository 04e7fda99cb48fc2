using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class ValuesObserver : IDisposable
{
	/// <summary>
	/// The operator->().
	/// </summary>
	[SpecialName]
	public unsafe global::ManagedUI.Interop.NativeBlockSmall66* op_MemberSelection()
	{
		// pPtr points at a slot that holds the native pointer. This reads that slot, and the
		// result is null after reset().
		global::ManagedUI.Interop.NativeBlockSmall66* result = *(global::ManagedUI.Interop.NativeBlockSmall66**)this.pPtr;
		// Keeps the observer reachable until the dereference of pPtr has finished.
		GC.KeepAlive(this);
		return result;
	}
	
	/// <summary>
	/// Resets this instance.
	/// </summary>
	public unsafe void reset()
	{
		Module1.ResetValuesObserver(this.pPtr);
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
			// An explicit Dispose destroys the observer. The finalizer path (disposing false) only
			// finalizes it.
			this.DestroyObserver();
		}
		else
		{
			this.FinalizeObserver();
		}
	}
	/// <summary>
	/// Releases all resources used by this <see cref="ValuesObserver"/> instance.
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

	private unsafe NativeInterop.NativeRecord090* pPtr;
}
