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

partial class CollectionObserverHandle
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

	private unsafe void ReleaseNative()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	/// <summary>
	/// Constructs the 16-byte record in place: the owned object's pointer in its first field, the
	/// rest zeroed. Returns the record.
	/// </summary>
	internal static unsafe NativeRecord53* ConstructCollectionObserverRecord(NativeRecord53* block, ManagedUI.Interop.CollectionObserverImpl* ptr)
	{
		return (NativeRecord53*)ConstructOwnedCell(block, ptr);
	}

	internal static unsafe void ResetCollectionObserverRecord(NativeRecord53* slot, ManagedUI.Interop.CollectionObserverImpl* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
