using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ZENVEVEL.Interop;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeSurfacesManagerHandle
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void ReleaseManaged()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void ReleaseUnmanaged()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

partial class SurfacesObserverHandle
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void ReleaseManaged()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void ReleaseUnmanaged()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void acrk(NativeLayouts.NativeBlob063* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void acsv(NativeLayouts.NativeRecord104* slot, ManagedUI.Interop.OpaqueBlock042* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
