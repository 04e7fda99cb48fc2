using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;
using ZENVEVEL.Interop;
using NativeLayouts;

partial class TrimManagerHandle
{
	/// <summary>
	/// Holds the host's manager: a new block whose first field is its pointer.
	/// </summary>
	public unsafe TrimManagerHandle(ISurfaceTrimToCurvesManager* value)
	{
		pPtr = (NativeBlob111*)Module1.@new((ulong)sizeof(NativeBlob111));
		*(ISurfaceTrimToCurvesManager**)pPtr = value;
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void ReleaseManaged()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void ReleaseNative()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetTrimManagerPointer(NativeBlob111* slot)
	{
		ClearSlot(slot);
	}
}
