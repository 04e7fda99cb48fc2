using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
#pragma warning disable CS1591

public sealed partial class SafetyZoneObserverHandle : IDisposable
{
	private unsafe global::NativeInterop.NativeBlock011* pPtr = null;

	public unsafe void reset()
	{
	  // Resets the observer block in native code; pPtr stays as it is.
	  Module1.ResetSafetyZoneObserverPointer(pPtr);
	  GC.KeepAlive(this);
	}

	/// <summary>
	/// Protected dispose method because this class is complex and needs it's own dispose handling
	/// </summary>
	/// <param name="disposing">if set to <c>true</c> if explicitely disposed by the user</param>
	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
	  // The destroy path is used for explicit disposal and the finalize path for finalization.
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
	  // Suppressed because the pointer has already been destroyed.
	  GC.SuppressFinalize(this);
	  GC.KeepAlive(this);
	}
}
