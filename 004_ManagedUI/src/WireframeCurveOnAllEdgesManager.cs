#pragma warning disable 1591
#pragma warning disable 108

public sealed partial class WireframeCurveOnAllEdgesNativeHandle : global::System.IDisposable
{

	#region Fields

	/// <summary>
	/// Raw (not managed) pointer for std.shared_ptr of IWireframeCurveOnAllEdgesManager object held by this object.
	/// </summary>
	private unsafe global::NativeInterop.NativeChunkDelta* pPtr;
	#endregion

	/// <summary>Returns a reference to the object pointed to by this wrapper.</summary>
	public unsafe global::IWireframeCurveOnAllEdgesManager* GetNativeModel()
	{
		// pPtr points to a shared pointer whose first slot holds the managed object pointer;
		// dereferencing after reset or dispose reads released memory.
		global::IWireframeCurveOnAllEdgesManager* nativeModel = *(global::IWireframeCurveOnAllEdgesManager**) pPtr;
		global::System.GC.KeepAlive(this);
		return nativeModel;
	}

	/// <summary>Returns the object pointed to by this wrapper, by reference.</summary>
	[global::System.Runtime.CompilerServices.SpecialName]
	public unsafe global::IWireframeCurveOnAllEdgesManager* op_MemberSelection()
	{
		global::IWireframeCurveOnAllEdgesManager* nativeModel = *(global::IWireframeCurveOnAllEdgesManager**) pPtr;
		global::System.GC.KeepAlive(this);
		return nativeModel;
	}

	/// <summary>Releases any smart pointer resources held by this wrapper.</summary>
	public unsafe void reset()
	{
		// Releases this wrapper's share of the native manager; GetNativeModel must not be used
		// afterwards.
		global::Module1.ResetAllEdgesManagerPointer(pPtr);
		global::System.GC.KeepAlive(this);
	}

	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
	{
		// Dispose releases through the disposing path; finalization takes the separate finalize
		// path.
		if (disposing)
			ReleaseOnDispose();
		else
			ReleaseOnFinalize();
	}

	public void Dispose()
	{
		this.Dispose(true);
		// Stops the finalizer from releasing the native pointer a second time after an explicit
		// Dispose.
		global::System.GC.SuppressFinalize(this);
		global::System.GC.KeepAlive(this);
	}
}

public sealed partial class WireframeCurveOnAllEdgesObserverHandle : global::System.IDisposable
{

	#region Fields

	/// <summary>
	/// Raw (not managed) pointer for the std.shared_ptr of the native observer held by this object.
	/// </summary>
	private unsafe global::NativeInterop.NativeBlock0902* pPtr;
	#endregion

	/// <summary>Releases any smart pointer resources held by this wrapper.</summary>
	public unsafe void reset()
	{
		// Drops this wrapper's reference to the native observer.
		global::Module1.ResetAllEdgesObserverPointer(pPtr);
		global::System.GC.KeepAlive(this);
	}

	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
	{
		// The disposing flag selects between explicit release and release from the finalizer.
		if (disposing)
			ReleaseOnDispose();
		else
			ReleaseOnFinalize();
	}

	public void Dispose()
	{
		this.Dispose(true);
		global::System.GC.SuppressFinalize(this);
		global::System.GC.KeepAlive(this);
	}
}
