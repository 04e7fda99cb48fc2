/*
 * Owns a native block whose first field is read as an ISurfaceSweptManager pointer, exposed
 * through GetSweptManager and op_MemberSelection. reset goes through Module1.ResetSweptManager,
 * which the swept view model calls during release. Dispose calls DestroyPointer, or
 * FinalizePointer when disposing is false.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

#pragma warning disable 0108

public sealed partial class NativeSweptManagerHandle
	: System.IDisposable
{
	private unsafe NativeLayouts.NativeBlob109* pPtr;
	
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
	
	public unsafe ISurfaceSweptManager* GetSweptManager()
	{
		// Dereferences the block's first field. GC.KeepAlive holds the handle until the read
		// completes.
		ISurfaceSweptManager* returnValue = *(ISurfaceSweptManager**)pPtr;
		
		GC.KeepAlive(this);
		return returnValue;
	}
	
	[SpecialName]
	public unsafe ISurfaceSweptManager* op_MemberSelection()
	{
		ISurfaceSweptManager* returnValue = *(ISurfaceSweptManager**)pPtr;
		
		GC.KeepAlive(this);
		return returnValue;
	}
	
	public unsafe void reset()
	{
		Module1.ResetSweptManager(pPtr);
		GC.KeepAlive(this);
	}
}

#pragma warning restore 0108
