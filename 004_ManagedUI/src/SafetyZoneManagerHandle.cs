using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
#pragma warning disable CS1591

public sealed partial class SafetyZoneManagerHandle : IDisposable
{
	private unsafe global::NativeInterop.OpaqueBlock82* pPtr = null;

	public unsafe global::ISafetyZoneManager* GetNativeModel()
	{
	  // Reads the interface pointer stored in the native block; pPtr must be valid or the read
	  // faults.
	  var result = *(global::ISafetyZoneManager**)pPtr;
	  // Keeps the handle reachable so the finalizer can't free the block during the read.
	  GC.KeepAlive(this);
	  return result;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public unsafe global::ISafetyZoneManager* op_MemberSelection()
	{
	  var result = *(global::ISafetyZoneManager**)pPtr;
	  GC.KeepAlive(this);
	  return result;
	}

	public unsafe void reset()
	{
	  // Resets the native block in place; the managed field is not changed.
	  Module1.ResetSafetyZoneManagerPointer(pPtr);
	  GC.KeepAlive(this);
	}

	/// <summary>
	/// Protected dispose method because this class is complex and needs it's own dispose handling
	/// </summary>
	/// <param name="disposing">if set to <c>true</c> if explicitely disposed by the user</param>
	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
	  // Explicit disposal destroys the pointer, while the finalizer only finalizes it.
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
	  // After explicit destruction there is nothing left for the finalizer.
	  GC.SuppressFinalize(this);
	  GC.KeepAlive(this);
	}
}
