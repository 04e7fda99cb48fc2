/*
 * Owns a pointer to a native observer block. reset forwards that block and a new observer pointer
 * to a native routine, and Dispose chooses ReleaseOnDispose or ReleaseOnFinalize from the
 * disposing flag. The pointer type reset takes matches the one the geometry view model base casts
 * its observer result to.
 */
using System.Runtime.InteropServices;
using System;
using System.Runtime.ExceptionServices;

public sealed partial class NativeTangencyObserverHandle : global::System.IDisposable
{
	public unsafe void reset(global::ManagedUI.Interop.OpaqueBlock077* ptr)
	{
		Module1.ResetNativeTangencyObserverHandle(this.pPtr, ptr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseOnDispose();
		}
		else
		{
			ReleaseOnFinalize();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

	private unsafe global::NativeLayouts.Block16Part05* pPtr;
}
