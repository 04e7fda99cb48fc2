using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.ComponentModel;
using System.Windows.Input;
using System.Windows.Threading;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeSurfaceNetManagerPtr
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void dispose()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void finalize()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

partial class NativeModelObserverPtr
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void dispose()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void finalize()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

partial class NativeEditableGeometryPtr
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void dispose()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void finalize()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

partial class NativeEditableGeometryObserverPtr
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void dispose()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void finalize()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetSurfaceNetManagerPtr(NativeLayouts.NativeBlob093* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetModelObserverPtr(NativeLayouts.NativeRecord134* slot, ManagedUI.Interop.OpaqueBlock072* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}

	internal static unsafe void ResetEditableGeometryPtr(NativeLayouts.NativeBlob092* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetEditableGeometryObserverPtr(NativeLayouts.NativeRecord1332* slot, ManagedUI.Interop.OpaqueBlock071* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
