#pragma warning disable 1591
#pragma warning disable 108

public sealed partial class WireframeCurveOnOneEdgeNativeHandle : global::System.IDisposable
{

	#region Fields

	/// <summary>
	/// Raw (not managed) pointer for std.shared_ptr of IWireframeCurveOnOneEdgeManager object held by this object.
	/// </summary>
	private unsafe global::NativeInterop.NativeChunkEmber* pPtr;
	#endregion

	/// <summary>Returns a reference to the object pointed to by this wrapper.</summary>
	public unsafe global::IWireframeCurveOnOneEdgeManager* GetNativeModel()
	{
		// Reads the managed object pointer out of the shared pointer; valid only until reset or
		// dispose.
		global::IWireframeCurveOnOneEdgeManager* nativeModel = *(global::IWireframeCurveOnOneEdgeManager**) pPtr;
		global::System.GC.KeepAlive(this);
		return nativeModel;
	}

	/// <summary>Returns the object pointed to by this wrapper, by reference.</summary>
	[global::System.Runtime.CompilerServices.SpecialName]
	public unsafe global::IWireframeCurveOnOneEdgeManager* op_MemberSelection()
	{
		global::IWireframeCurveOnOneEdgeManager* nativeModel = *(global::IWireframeCurveOnOneEdgeManager**) pPtr;
		global::System.GC.KeepAlive(this);
		return nativeModel;
	}

	/// <summary>Releases any smart pointer resources held by this wrapper.</summary>
	public unsafe void reset()
	{
		// Releases this wrapper's share of the one-edge manager; later dereferences are invalid.
		global::Module1.ResetOneEdgeManagerPointer(pPtr);
		global::System.GC.KeepAlive(this);
	}

	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
	{
		// Explicit dispose and finalization use separate release paths.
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
