using ZENVEVEL.Interop;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeRectangularModelHandle
{
	/// <summary>
	/// Holds the host's manager: a new block whose first field is the manager pointer.
	/// </summary>
	public unsafe NativeRectangularModelHandle(IWireframeRectangularShapesManager* manager)
	{
		pPtr = (NativeRecord37*)Module1.@new((ulong)sizeof(IWireframeRectangularShapesManager*));
		*(IWireframeRectangularShapesManager**)pPtr = manager;
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void DestroyNative()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void FinalizeNative()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetRectangularModel(NativeRecord37* slot)
	{
		ClearSlot(slot);
	}
}
