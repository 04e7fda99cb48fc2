using System;
using System.Runtime.ExceptionServices;

/// <summary>
/// This class holds a pointer to the native normal tangency observer.
/// </summary>
public sealed partial class TangencyObserverImpl : IDisposable
{
	private unsafe NativeLayouts.Block16Part06* pPtr;

	public unsafe void reset(ManagedUI.Interop.OpaqueBlock078* ptr)
	{
		// Forwards the new observer target to native code; KeepAlive keeps this holder alive until
		// the call returns.
		Module1.ResetTangencyObserver(pPtr, ptr);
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
