using NativeLayouts;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using ManagedUI.Interop;

partial class ReflowUVManagerHandle
{
	/// <summary>
	/// Holds the host's manager: a new block whose first field is its pointer.
	/// </summary>
	public unsafe ReflowUVManagerHandle(ISurfaceReflowUVManager* manager)
	{
		pPtr = (NativeBlob101*)Module1.@new((ulong)sizeof(NativeBlob101));
		*(ISurfaceReflowUVManager**)pPtr = manager;
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void __dtor()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void __finalize()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetSharedModel(NativeBlob101* slot)
	{
		ClearSlot(slot);
	}
}
