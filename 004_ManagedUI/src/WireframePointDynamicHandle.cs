/*
 * Owns a pointer to a native block whose first pointer-sized value is an
 * IWireframePointDynamicManager pointer. Both accessors return that value, reset passes the block
 * to Module1, and Dispose routes to ReleaseNative or FinalizeNative depending on the disposing
 * flag.
 */
using NativeInterop;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class WireframePointDynamicHandle : IDisposable
{
	private unsafe NativeRecordDelta* pPtr;

	public unsafe IWireframePointDynamicManager* GetNativeModel()
	{
		// The block is dereferenced once as a pointer to a pointer. KeepAlive stops this handle
		// from being finalized before the read has finished.
		IWireframePointDynamicManager* nativeModel = *(IWireframePointDynamicManager**)pPtr;
		GC.KeepAlive(this);
		return nativeModel;
	}

	[SpecialName]
	public unsafe IWireframePointDynamicManager* op_MemberSelection()
	{
		IWireframePointDynamicManager* nativeModel = *(IWireframePointDynamicManager**)pPtr;
		GC.KeepAlive(this);
		return nativeModel;
	}

	public unsafe void reset()
	{
		Module1.ResetWireframePointDynamicHandle(pPtr);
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
