/*
 * Owns the native block behind the editable-geometry view model's model observer. reset hands it
 * another observed block through Module1.ResetEditableGeometryObserver. Dispose calls
 * DestroyPointer, or FinalizePointer when disposing is false.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

#pragma warning disable 0108

public sealed partial class NativeEditableGeometryObserver
	: System.IDisposable
{
	private unsafe NativeLayouts.Block16Part15* pPtr;
	
	public unsafe void reset(ManagedUI.Interop.OpaqueBlock087* ptr)
	{
		Module1.ResetEditableGeometryObserver(pPtr,ptr);
		GC.KeepAlive(this);
	}
	
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if( disposing )
		{
			DestroyPointer();
		}
		else
		{
			FinalizePointer();
		}
	}
	
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

#pragma warning restore 0108
