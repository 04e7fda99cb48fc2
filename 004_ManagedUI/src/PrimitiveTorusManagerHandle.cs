using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
#pragma warning disable CS1591

public sealed partial class PrimitiveTorusManagerHandle : IDisposable
{
	private unsafe global::NativeInterop.OpaqueBlock81* pPtr = null;

	public unsafe global::IPrimitiveTorusManager* GetNativeModel()
	{
	  // Reads the interface pointer stored at the start of the native block, so pPtr must already
	  // point at a live block; a null pPtr faults here.
	  var result = *(global::IPrimitiveTorusManager**)pPtr;
	  // Keeps this handle reachable until the read is done, so the finalizer cannot release the
	  // native block mid-call.
	  GC.KeepAlive(this);
	  return result;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public unsafe global::IPrimitiveTorusManager* op_MemberSelection()
	{
	  var result = *(global::IPrimitiveTorusManager**)pPtr;
	  GC.KeepAlive(this);
	  return result;
	}

	public unsafe void reset()
	{
	  // Hands the raw block pointer to native code; the managed field itself is not changed here.
	  Module1.ResetPrimitiveTorusManagerPointer(pPtr);
	  GC.KeepAlive(this);
	}

	/// <summary>
	/// Protected dispose method because this class is complex and needs it's own dispose handling
	/// </summary>
	/// <param name="disposing">if set to <c>true</c> if explicitely disposed by the user</param>
	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
	  // Explicit disposal destroys the native pointer, while the finalizer path only finalizes it,
	  // because other managed objects may already be gone at finalization.
	  if (disposing)
	  {
	    DestroyPointer();
	  }
	  else
	  {
	    FinalizePointer();
	  }
	}

	/// <summary>
	/// Releases unmanaged and - optionally - managed resources.
	/// </summary>
	public void Dispose()
	{
	  Dispose(true);
	  // Once the pointer is destroyed there is nothing left for the finalizer, so it is
	  // suppressed.
	  GC.SuppressFinalize(this);
	  GC.KeepAlive(this);
	}
}
