using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class EditableDirectionMethodHandle
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void arfa()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void arfb()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void adxm(NativeLayouts.NativeBlob082* slot)
	{
		ClearSlot(slot);
	}
}
