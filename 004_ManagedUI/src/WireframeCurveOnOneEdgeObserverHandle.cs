#pragma warning disable 1591
#pragma warning disable 108


public sealed partial class WireframeCurveOnOneEdgeObserverHandle : global::System.IDisposable
{

	#region Fields

	/// <summary>
	/// Raw (not managed) pointer for the std.shared_ptr of the native observer held by this object.
	/// </summary>
	private unsafe global::NativeInterop.NativeBlock0912* pPtr;
	#endregion

	/// <summary>Releases any smart pointer resources held by this wrapper.</summary>
	public unsafe void reset()
	{
		// Drops this wrapper's reference to the native observer.
		global::Module1.ResetOneEdgeObserverPointer(pPtr);
		global::System.GC.KeepAlive(this);
	}

	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
			ReleaseOnDispose();
		else
			ReleaseOnFinalize();
	}

	public void Dispose()
	{
		this.Dispose(true);
		// Prevents a second release from the finalizer once Dispose has run.
		global::System.GC.SuppressFinalize(this);
		global::System.GC.KeepAlive(this);
	}
}
