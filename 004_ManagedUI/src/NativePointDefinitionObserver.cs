/*
 * Managed owner of a native point-definition record whose first word holds a pointer to the
 * editable point-definition method. GetNativeModel and op_MemberSelection both return that
 * pointer, and reset passes the record to Module1. Disposal chooses ReleaseOnDispose or
 * ReleaseOnFinalize depending on the disposing flag.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeInterop;

public sealed partial class NativePointDefinitionObserver : IDisposable
{
	
	#region Fields
	
	private unsafe OpaqueBlock76* pPtr;

	#endregion

	#region Methods

	public unsafe IPrimitiveCylinderManager.IEditablePointDefinitionMethod* GetNativeModel()
	{
		unsafe
		{
			// The record's first 64-bit word is reinterpreted as the method pointer, so pPtr must
			// be non-null. KeepAlive prevents this owner from being collected before the read
			// completes.
			IPrimitiveCylinderManager.IEditablePointDefinitionMethod* result = (IPrimitiveCylinderManager.IEditablePointDefinitionMethod*)(*(long*)pPtr);
			GC.KeepAlive(this);
			return result;
		}
	}
	
	#endregion

	#region Properties
	
	[SpecialName]
	public unsafe IPrimitiveCylinderManager.IEditablePointDefinitionMethod* op_MemberSelection() {
		unsafe
		{
			// This performs the same read as GetNativeModel, so both return the same pointer at
			// any given moment.
			IPrimitiveCylinderManager.IEditablePointDefinitionMethod* result = (IPrimitiveCylinderManager.IEditablePointDefinitionMethod*)(*(long*)pPtr);
			GC.KeepAlive(this);
			return result;
		}
	}
	
	#endregion

	#region Methods
	
	public unsafe void reset()
	{
		Module1.ResetNativePointDefinitionObserver(pPtr);
		GC.KeepAlive(this);
	}
	
	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// true releases through ReleaseOnDispose, and false through ReleaseOnFinalize.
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
