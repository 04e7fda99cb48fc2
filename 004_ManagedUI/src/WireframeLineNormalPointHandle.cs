/*
 * Owns a pointer to a native block whose first pointer-sized value is an
 * IWireframeLineNormalPointManager pointer. GetNativeModel and op_MemberSelection both return that
 * value, reset hands the block to Module1, and the disposing and finalizing paths call
 * ReleaseNative and FinalizeNative.
 */
using NativeInterop;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class WireframeLineNormalPointHandle : IDisposable
{
	private unsafe NativeChunkXenon* pPtr;

	public unsafe IWireframeLineNormalPointManager* GetNativeModel()
	{
		// Reads pPtr as a pointer to a pointer. GC.KeepAlive then keeps this handle reachable
		// until the load has finished.
		IWireframeLineNormalPointManager* nativeModel = *(IWireframeLineNormalPointManager**)pPtr;
		GC.KeepAlive(this);
		return nativeModel;
	}

	[SpecialName]
	public unsafe IWireframeLineNormalPointManager* op_MemberSelection()
	{
		IWireframeLineNormalPointManager* nativeModel = *(IWireframeLineNormalPointManager**)pPtr;
		GC.KeepAlive(this);
		return nativeModel;
	}

	public unsafe void reset()
	{
		Module1.ResetWireframeLineNormalPointHandle(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseNative();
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
		GC.KeepAlive(this);
	}
}
