/*
 * Owns a native record whose first eight bytes hold a spiral manager pointer, which both accessors
 * read and return. reset hands the record to native code. Dispose(true) runs OnDestroy and
 * suppresses finalization, while Dispose(false) runs OnFinalize.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class SpiralManagerHandle : IDisposable
{
	private unsafe NativeLayouts.NativeRecord39* pPtr;

	public unsafe IWireframeSpiralManager* GetNativeModel()
	{
		long result = (long)(*(ulong*)pPtr);
		GC.KeepAlive(this);
		return (IWireframeSpiralManager*)result;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public unsafe IWireframeSpiralManager* op_MemberSelection()
	{
		long result = (long)(*(ulong*)pPtr);
		GC.KeepAlive(this);
		return (IWireframeSpiralManager*)result;
	}

	public unsafe void reset()
	{
		Module1.ResetSpiralManager(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			OnDestroy();
		}
		else
		{
			OnFinalize();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
