/*
 * Holds a native observer record for an editable geometry value, and reset hands Module1 that
 * record together with a new observer pointer. Dispose(true) takes the managed release path and
 * returns, so ReleaseNative runs only on the false path.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;
using NativeLayouts;

public sealed partial class EditableModelObserverHandle : IDisposable
{
	private unsafe NativeRecord1292* pPtr;

	public unsafe void reset(OpaqueBlock067* ptr)
	{
		Module1.ResetEditableModelObserverPointer(pPtr, ptr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseManaged();
			return;
		}
		ReleaseNative();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
