using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeFacetSelection
{
	/// <summary>
	/// Holds the host's facet selection: a new block whose first field is the selection pointer.
	/// </summary>
	public unsafe NativeFacetSelection(ICADFacetSelection* selection)
	{
		pPtr = (FacetSelectionNative*)Module1.@new((ulong)sizeof(FacetSelectionNative));
		*(ICADFacetSelection**)pPtr = selection;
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
	internal static unsafe void ResetNativeFacetSelection(NativeLayouts.FacetSelectionNative* slot)
	{
		ClearSlot(slot);
	}
}
