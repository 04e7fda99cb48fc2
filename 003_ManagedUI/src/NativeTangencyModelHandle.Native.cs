using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System;
using System.Runtime.ExceptionServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeTangencyModelHandle
{
	/// <summary>
	/// Holds the host's value: a new block whose first field is its pointer.
	/// </summary>
	public unsafe NativeTangencyModelHandle(ISurfacePowerSurfaceManager.IEditableGeometryType* value)
	{
		pPtr = (NativeBlob098*)Module1.@new((ulong)sizeof(NativeBlob098));
		*(ISurfacePowerSurfaceManager.IEditableGeometryType**)pPtr = value;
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
	internal static unsafe void ResetNativeTangencyModelHandle(global::NativeLayouts.NativeBlob098* slot)
	{
		ClearSlot(slot);
	}
}
