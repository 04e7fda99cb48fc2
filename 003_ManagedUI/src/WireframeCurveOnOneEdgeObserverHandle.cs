/*
 * Owns the native observer slot used by the one-edge view model. reset hands that slot and a new
 * observer block to the native routine, and Dispose picks managed or native teardown from the
 * disposing flag.
 */
#region Using directives
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
#endregion

#region WireframeCurveOnOneEdgeObserverHandle
public sealed unsafe partial class WireframeCurveOnOneEdgeObserverHandle : IDisposable
{
	private NativeLayouts.Block16Part44* pPtr;

	public void reset(ManagedUI.Interop.OpaqueBlock116* ptr)
	{
		Module1.ResetOneEdgeObserver(pPtr, ptr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)]Boolean disposing)
	{
		if (disposing)
			DestroyManaged();
		else
			DestroyNative();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
#endregion
