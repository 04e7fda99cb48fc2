/*
 * Wraps a native block whose first field points to an editable normal tangency: get and
 * op_MemberSelection read that same field, reset passes the block to Module1.ResetTangencyModel,
 * and Dispose releases it through Destroy or, when not disposing, FinalizeNative.
 */
using System;
using System.Runtime.ExceptionServices;

/// <summary>
/// This class holds a pointer to the native normal tangency member.
/// </summary>
public sealed partial class NativeTangencyModel : IDisposable
{
	private unsafe NativeLayouts.NativeBlob099* pPtr;

	public unsafe global::ISurfacePowerSurfaceManager.IEditableNormalTangency* get()
	{
		var ret = *(global::ISurfacePowerSurfaceManager.IEditableNormalTangency**)pPtr;
		// GC.KeepAlive stops the wrapper, and so the block, from being finalized before the read
		// finishes.
		System.GC.KeepAlive(this);
		return ret;
	}

	public unsafe global::ISurfacePowerSurfaceManager.IEditableNormalTangency* op_MemberSelection()
	{
		var ret = *(global::ISurfacePowerSurfaceManager.IEditableNormalTangency**)pPtr;
		System.GC.KeepAlive(this);
		return ret;
	}

	public unsafe void reset()
	{
		Module1.ResetTangencyModel(pPtr);
		System.GC.KeepAlive(this);
	}

	#region IDisposable interface

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose(bool disposing)
	{
		if (disposing)
		{
			Destroy();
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
	}

	#endregion
}
