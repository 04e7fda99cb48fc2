using System;
using System.CodeDom.Compiler;
using System.Runtime.ExceptionServices;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using NativeLayouts;
using ManagedUI.Interop;

partial class SurfaceFenceManagerHandle
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void awip()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void awiq()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

partial class SurfaceFenceObserverHandle
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void awir()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void awis()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void amad(NativeLayouts.NativeBlob076* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ambi(NativeLayouts.NativeRecord117* slot, ManagedUI.Interop.OpaqueBlock055* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
