using System;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeCurveModelHandle
{
	/// <summary>
	/// Holds the host's manager: a new block whose first field is the manager pointer.
	/// </summary>
	public unsafe NativeCurveModelHandle(global::IWireframeCurveOnAllEdgesManager* manager)
	{
		pPtr = (NativeRecord1*)Module1.@new((ulong)sizeof(NativeRecord1));
		*(global::IWireframeCurveOnAllEdgesManager**)pPtr = manager;
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void OnDispose()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void OnFinalize()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetCurveModel(global::NativeLayouts.NativeRecord1* slot)
	{
		ClearSlot(slot);
	}
}
