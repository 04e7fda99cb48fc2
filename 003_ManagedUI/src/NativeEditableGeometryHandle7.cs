/*
 * Owns a native block whose first field is read as an IEditableGeometryType pointer.
 * GetEditableGeometry and op_MemberSelection both dereference it. reset goes through
 * Module1.ResetEditableGeometry. Dispose calls DestroyPointer, or FinalizePointer when disposing
 * is false.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

#pragma warning disable 0108

public sealed partial class NativeEditableGeometryHandle7
	: System.IDisposable
{
	private unsafe NativeLayouts.NativeBlob108* pPtr;
	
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
	
	public unsafe ISurfaceSweptManager.IEditableGeometryType* GetEditableGeometry()
	{
		// Reads the pointer stored at the start of the block. GC.KeepAlive keeps the handle
		// reachable until the read is done.
		ISurfaceSweptManager.IEditableGeometryType* returnValue = *(ISurfaceSweptManager.IEditableGeometryType**)pPtr;
		
		GC.KeepAlive(this);
		return returnValue;
	}
	
	[SpecialName]
	public unsafe ISurfaceSweptManager.IEditableGeometryType* op_MemberSelection()
	{
		ISurfaceSweptManager.IEditableGeometryType* returnValue = *(ISurfaceSweptManager.IEditableGeometryType**)pPtr;
		
		GC.KeepAlive(this);
		return returnValue;
	}
	
	public unsafe void reset()
	{
		Module1.ResetEditableGeometry(pPtr);
		GC.KeepAlive(this);
	}
}

#pragma warning restore 0108
