using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class EditableDirectionMethodHandle
{
	/// <summary>
	/// Holds the host's value: a new block whose first field is its pointer.
	/// </summary>
	public unsafe EditableDirectionMethodHandle(ISurfaceFilletToPlaneManager.IEditableDirectionMethod* value)
	{
		pPtr = (NativeBlob082*)Module1.@new((ulong)sizeof(NativeBlob082));
		*(ISurfaceFilletToPlaneManager.IEditableDirectionMethod**)pPtr = value;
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
	internal static unsafe void ResetEditableDirectionMethodHandle(NativeLayouts.NativeBlob082* slot)
	{
		ClearSlot(slot);
	}
}
