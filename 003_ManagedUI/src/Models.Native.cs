using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class DraftGeometryTypeHandle
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void aqqw()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void aqqx()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

partial class DraftGeometryTypeObserverHandle
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: delete the observer the block
	/// owns (detached, its GCHandle freed), then free the block.
	/// </summary>
	private unsafe void aqqz()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void aqqy()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void adds(NativeLayouts.NativeRecord109* slot, ManagedUI.Interop.OpaqueBlock047* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}

	internal static unsafe void adat(NativeLayouts.NativeBlob068* slot)
	{
		ClearSlot(slot);
	}
}
