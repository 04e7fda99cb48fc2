using System;
using ManagedUI.Interop;

public sealed unsafe partial class NativeCollectionObserverHandle : IDisposable
{
	private NativeInterop.NativeRecord027* pPtr;

	/// <summary>
	/// Returns the first pointer held in the native record; this is valid only until reset or
	/// Dispose.
	/// </summary>
	public NativeBlockSmall03* get()
	{
		NativeBlockSmall03* result = *(NativeBlockSmall03**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	/// <summary>
	/// Same pointer as get(), exposed as the member-selection operator.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	public NativeBlockSmall03* op_MemberSelection()
	{
		NativeBlockSmall03* result = *(NativeBlockSmall03**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	/// <summary>
	/// Resets the native observer; KeepAlive stops collection before the native call returns.
	/// </summary>
	public void reset()
	{
		Module1.ResetNativeCollectionObserverHandle(pPtr);
		GC.KeepAlive(this);
	}

	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose(System.Boolean disposing)
	{
		// The finalizer path frees only unmanaged memory and never touches other managed objects.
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

	/// <summary>
	/// Deterministic release; after it, get() must not be called.
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		// Since the JIT extends the scope of local pointers to the end of the method,
		// this ensures that the memory isn't cleaned up due to GCs prior to arriving at
		// this call.
		GC.KeepAlive(this);
	}

}
