using System;
using System.Runtime.ExceptionServices;

/// <summary>
/// This class holds a pointer to the native manager.
/// </summary>
public sealed partial class NativeManagerModel : IDisposable
{
	private unsafe NativeLayouts.NativeBlob100* pPtr;

	/// <summary>
	/// Returns pointer to ISurfacePowerSurfaceManager instance.
	/// </summary>
	/// <remarks>
	/// Use this property with caution.
	/// </remarks>
	public unsafe global::ISurfacePowerSurfaceManager* get()
	{
		// pPtr points at native storage whose first field is the manager pointer; KeepAlive stops
		// finalization from freeing that storage before the read completes.
		var ret = *(global::ISurfacePowerSurfaceManager**)pPtr;
		System.GC.KeepAlive(this);
		return ret;
	}

	public unsafe global::ISurfacePowerSurfaceManager* op_MemberSelection()
	{
		var ret = *(global::ISurfacePowerSurfaceManager**)pPtr;
		System.GC.KeepAlive(this);
		return ret;
	}

	public unsafe void reset()
	{
		Module1.ResetManagerModel(pPtr);
		System.GC.KeepAlive(this);
	}

	#region IDisposable interface

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
	{
		// Explicit disposal destroys the native holder; the finalizer path takes a separate native
		// release routine.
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
