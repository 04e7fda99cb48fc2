using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeFacetSelection
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void apai()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void apaj()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void aaqq(NativeLayouts.FacetSelectionNative* slot)
	{
		ClearSlot(slot);
	}
}
