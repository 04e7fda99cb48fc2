using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class CylinderManagerHandle
{
	/// <summary>
	/// Holds the host's manager: a new block whose first field is the manager pointer.
	/// </summary>
	public unsafe CylinderManagerHandle(IPrimitiveCylinderManager* manager)
	{
		pPtr = (NativeBlob050*)Module1.@new((ulong)sizeof(NativeBlob050));
		*(IPrimitiveCylinderManager**)pPtr = manager;
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void ReleaseOnFinalize()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void ReleaseOnDispose()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetCylinderManagerHandle(NativeLayouts.NativeBlob050* slot)
	{
		ClearSlot(slot);
	}
}
