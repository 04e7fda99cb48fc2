public sealed partial class NativeCurveModelHandle:global::System.IDisposable
{
	/// <summary>
	/// Points to a native record whose first pointer-sized slot holds the manager pointer; get and
	/// op_MemberSelection both read that slot.
	/// </summary>
	private unsafe global::NativeLayouts.NativeRecord1* pPtr;

	public unsafe global::IWireframeCurveOnAllEdgesManager* get()
	{
		var rawPointer = *(global::IWireframeCurveOnAllEdgesManager**)pPtr;
		// Keeps this handle reachable until the read is done, so its finalizer cannot run
		// mid-read.
		System.GC.KeepAlive(this);
		return rawPointer;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public unsafe global::IWireframeCurveOnAllEdgesManager* op_MemberSelection()
	{
		var rawPointer = *(global::IWireframeCurveOnAllEdgesManager**)pPtr;
		System.GC.KeepAlive(this);
		return rawPointer;
	}

	public unsafe void reset()
	{
		// KeepAlive after the call holds this handle until Module1.ResetCurveModel returns.
		Module1.ResetCurveModel(pPtr);
		System.GC.KeepAlive(this);
	}

	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
	protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
	{
		// True comes from the public Dispose and runs OnDispose; false runs OnFinalize.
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
		// SuppressFinalize comes after Dispose(true), so the OnFinalize path is skipped once
		// OnDispose has run.
		System.GC.SuppressFinalize(this);
		System.GC.KeepAlive(this);
	}
}
