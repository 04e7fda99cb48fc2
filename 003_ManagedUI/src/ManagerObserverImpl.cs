/*
 * Wraps a native observer block: reset passes it a new observed pointer through Module1, and
 * Dispose releases it with Destroy, or with FinalizeNative on the non-disposing path.
 */
using System;
using System.Runtime.ExceptionServices;

/// <summary>
/// This class holds a pointer to the native manager observer.
/// </summary>
public sealed partial class ManagerObserverImpl : IDisposable
{
	private unsafe NativeLayouts.Block16Part07* pPtr;

	public unsafe void reset(ManagedUI.Interop.OpaqueBlock079* ptr)
	{
		Module1.ResetManagerObserver(pPtr, ptr);
		// Keeps the wrapper, and so its block, alive until the native call has returned.
		System.GC.KeepAlive(this);
	}

	#region IDisposable interface

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose(bool disposing)
	{
		if (disposing)
		{
			Destroy();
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
	}

	#endregion
}
