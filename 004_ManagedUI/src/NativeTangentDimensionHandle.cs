/*
 * Owns a native record through pPtr whose first pointer-sized field holds the editable
 * tangent-dimension interface. GetDimension and op_MemberSelection both return that interface
 * pointer, and reset hands the record to Module1.ResetTangentDimension. Dispose(true) releases
 * managed resources, and Dispose(false) releases native ones.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NativeTangentDimensionHandle : IDisposable
{
	public unsafe IDraftingSmartDimensionsManager.IEditableTangentDimension* GetDimension()
	{
		// Dereferences pPtr, so pPtr must still point at a live record.
		IDraftingSmartDimensionsManager.IEditableTangentDimension* result = *(IDraftingSmartDimensionsManager.IEditableTangentDimension**)pPtr;
		// Keeps the handle reachable until the pointer has been read.
		GC.KeepAlive(this);
		return result;
	}

	[SpecialName]
	public unsafe IDraftingSmartDimensionsManager.IEditableTangentDimension* op_MemberSelection()
	{
		// Performs the same read as GetDimension, exposed as the member-selection operator.
		IDraftingSmartDimensionsManager.IEditableTangentDimension* result = *(IDraftingSmartDimensionsManager.IEditableTangentDimension**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void reset()
	{
		Module1.ResetTangentDimension(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseManagedResources();
		}
		else
		{
			ReleaseNativeResources();
		}
	}

	private unsafe NativeInterop.OpaqueBlock50* pPtr;

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
