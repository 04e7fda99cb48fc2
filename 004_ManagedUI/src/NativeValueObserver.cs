/*
 * Managed owner of one native value-observer record. It hands out the pointer stored at the start
 * of the record and resets the record through Module1. On explicit disposal it releases through
 * ReleaseOnDispose, otherwise through ReleaseOnFinalize.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeInterop;

public sealed partial class NativeValueObserver : IDisposable
{
	
	#region Fields
	
	private unsafe NativeRecord054* pPtr;

	#endregion

	#region Properties
	
	[SpecialName]
	public unsafe ManagedUI.Interop.NativeBlockSmall30* op_MemberSelection() {
		unsafe
		{
			// The first 64-bit word at pPtr is taken as the address, so pPtr must be non-null.
			// KeepAlive keeps this owner reachable until the read is done.
			ManagedUI.Interop.NativeBlockSmall30* result = (ManagedUI.Interop.NativeBlockSmall30*)(*(long*)pPtr);
			GC.KeepAlive(this);
			return result;
		}
	}
	
	#endregion

	#region Methods
	
	public unsafe void reset()
	{
		Module1.ResetNativeValueObserver(pPtr);
		GC.KeepAlive(this);
	}
	
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// The disposing flag picks the path: ReleaseOnDispose when true, ReleaseOnFinalize when
		// false.
		if (disposing)
		{
			this.ReleaseOnDispose();
		}
		else
		{
			this.ReleaseOnFinalize();
		}
	}
	
	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
	
	#endregion
}
