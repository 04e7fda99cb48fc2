using System;
using System.Runtime.ExceptionServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class SurfaceEditModelHandle
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void Destroy()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void Release()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetNativeModel(NativeLayouts.NativeBlob071* slot)
	{
		ClearSlot(slot);
	}
}
