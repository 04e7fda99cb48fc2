/*
 * Wraps a native blob whose first eight bytes hold a pointer to the fillets manager; accessors
 * read that pointer, while reset and disposal hand the blob to native release routines.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class SurfaceBlendManagerHandle : IDisposable
{
	private unsafe NativeLayouts.NativeBlob061* pPtr;

	public unsafe ISurfaceBlendThreeFilletsManager* GetHandle()
	{
		long num = *(long*)pPtr;
		// Keeps this wrapper reachable until the pointer read completes, so it cannot be collected
		// while pPtr is dereferenced.
		GC.KeepAlive(this);
		return (ISurfaceBlendThreeFilletsManager*)num;
	}

	[SpecialName]
	public unsafe ISurfaceBlendThreeFilletsManager* op_MemberSelection()
	{
		long num = *(long*)pPtr;
		GC.KeepAlive(this);
		return (ISurfaceBlendThreeFilletsManager*)num;
	}

	public unsafe void reset()
	{
		Module1.ResetSurfaceBlendManagerHandle(pPtr);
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
}
