/*
 * Wraps two native pointers so that managed code can reach them and release them through
 * IDisposable. SurfaceOverflowUVHandle reads a manager pointer out of its native block. Both
 * handles expose reset, and both have a dispose path that calls DestroyNative on explicit disposal
 * and ReleaseNative otherwise. Each member ends with GC.KeepAlive(this), so the wrapper stays
 * reachable until its native call has returned.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class SurfaceOverflowUVHandle : System.IDisposable
{
	private unsafe NativeInterop.NativeSpanQuartz* pPtr;

	public unsafe ISurfaceOverflowUVManager* GetUVManager()
	{
		// pPtr is read as a pointer to a pointer, so the result is the manager pointer stored in
		// the first slot of the native block; pPtr must not be null here.
		ISurfaceOverflowUVManager* manager = *(ISurfaceOverflowUVManager**)pPtr;
		System.GC.KeepAlive(this);
		return manager;
	}

	public unsafe ISurfaceOverflowUVManager* op_MemberSelection()
	{
		// Does the same read as GetUVManager, under the operator-style name.
		ISurfaceOverflowUVManager* manager = *(ISurfaceOverflowUVManager**)pPtr;
		System.GC.KeepAlive(this);
		return manager;
	}

	public unsafe void reset()
	{
		Module1.ResetSurfaceOverflowUVHandle(pPtr);
		System.GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAsAttribute(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			DestroyNative();
		}
		else
		{
			ReleaseNative();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		System.GC.SuppressFinalize(this);
		System.GC.KeepAlive(this);
	}
}

public sealed partial class ModelObserverHandle5 : System.IDisposable
{
	private unsafe NativeInterop.NativeBlock0512* pPtr;

	public unsafe void reset()
	{
		Module1.ResetModelObserverHandle5(pPtr);
		System.GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAsAttribute(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			DestroyNative();
		}
		else
		{
			ReleaseNative();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		System.GC.SuppressFinalize(this);
		System.GC.KeepAlive(this);
	}
}
