public sealed partial class NativeModelObserverHandle3:global::System.IDisposable
{
	/// <summary>
	/// Block passed as the first argument to Module1.ResetModelObserver.
	/// </summary>
	private unsafe global::NativeLayouts.Block16Part43* pPtr;

	public unsafe void reset(global::ManagedUI.Interop.OpaqueBlock115* ptr)
	{
		// Passes the held block and the new pointer to the native call; KeepAlive holds this
		// handle until it returns.
		Module1.ResetModelObserver(pPtr, ptr);
		System.GC.KeepAlive(this);
	}

	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
	protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			OnDispose();
		}
		else
		{
			OnFinalize();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		// Skips the OnFinalize path once OnDispose has run.
		System.GC.SuppressFinalize(this);
		System.GC.KeepAlive(this);
	}
}
