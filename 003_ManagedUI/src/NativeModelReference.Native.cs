using System;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeModelReference
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void aunz()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void auoa()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ajdj(NativeLayouts.NativeRecord18* slot)
	{
		ClearSlot(slot);
	}
}
