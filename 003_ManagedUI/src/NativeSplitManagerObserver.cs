/*
 * Owns the native block behind the swept view model's model observer. reset passes its own block
 * and the new one to Module1.ResetSplitManagerObserver. Dispose calls DestroyPointer, or
 * FinalizePointer when disposing is false.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

#pragma warning disable 0108

public sealed partial class NativeSplitManagerObserver
	: System.IDisposable
{
	private unsafe NativeLayouts.Block16Part16* pPtr;
	
	public unsafe void reset(ManagedUI.Interop.OpaqueBlock088* ptr)
	{
		Module1.ResetSplitManagerObserver(pPtr,ptr);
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
