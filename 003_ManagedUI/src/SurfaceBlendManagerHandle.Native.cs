using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class SurfaceBlendManagerHandle
{
	/// <summary>
	/// Holds the host's manager: a new block whose first field is its pointer.
	/// </summary>
	public unsafe SurfaceBlendManagerHandle(ISurfaceBlendThreeFilletsManager* manager)
	{
		pPtr = (NativeBlob061*)Module1.@new((ulong)sizeof(NativeBlob061));
		*(ISurfaceBlendThreeFilletsManager**)pPtr = manager;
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
	internal static unsafe void ResetSurfaceBlendManagerHandle(NativeLayouts.NativeBlob061* slot)
	{
		ClearSlot(slot);
	}
}
