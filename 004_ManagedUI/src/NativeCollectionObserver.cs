/*
 * Managed owner of one native collection-observer record. It exposes the pointer stored at the
 * start of that record and resets the record through Module1. Cleanup is split between
 * ReleaseOnDispose for explicit disposal and ReleaseOnFinalize for the non-disposing path.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeInterop;

public sealed partial class NativeCollectionObserver : IDisposable
{
	
	#region Fields
	
	private unsafe NativeRecord053* pPtr;

	#endregion

	#region Properties
	
	[SpecialName]
	public unsafe ManagedUI.Interop.NativeBlockSmall29* op_MemberSelection() {
		unsafe
		{
			// The first 64-bit word at pPtr is read as an address. pPtr must therefore be non-null
			// and the record must begin with that pointer; KeepAlive keeps this owner alive
			// through the read.
			ManagedUI.Interop.NativeBlockSmall29* result = (ManagedUI.Interop.NativeBlockSmall29*)(*(long*)pPtr);
			GC.KeepAlive(this);
			return result;
		}
	}
	
	#endregion

	#region Methods
	
	public unsafe void reset()
	{
		Module1.ResetNativeCollectionObserver(pPtr);
		GC.KeepAlive(this);
	}
	
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// true selects the explicit ReleaseOnDispose path, and false selects ReleaseOnFinalize.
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
