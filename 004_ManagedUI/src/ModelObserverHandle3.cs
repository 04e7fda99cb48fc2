using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
#pragma warning disable CS1591

public sealed partial class ModelObserverHandle3 : IDisposable
{
	private unsafe global::NativeInterop.NativeBlock010* pPtr = null;

	public unsafe void reset()
	{
	  // Hands the raw observer block to native code to reset; pPtr itself stays as it is.
	  Module1.ResetModelObserverPointer(pPtr);
	  GC.KeepAlive(this);
	}

	/// <summary>
	/// Protected dispose method because this class is complex and needs it's own dispose handling
	/// </summary>
	/// <param name="disposing">if set to <c>true</c> if explicitely disposed by the user</param>
	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
	  // Explicit disposal destroys the observer pointer, and the finalizer path only finalizes it.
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
	  // After explicit destruction the finalizer would have nothing to release.
	  GC.SuppressFinalize(this);
	  GC.KeepAlive(this);
	}
}
