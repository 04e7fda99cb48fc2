using System;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using NativeLayouts;
using ManagedUI.Interop;

partial class HatchPatternWrappingHandle
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void DestroyHandle()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void FinalizeHandle()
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
	internal static unsafe Block16Part95* zsd(Block16Part95* block, ManagedUI.Interop.jb* ptr)
	{
		*(void**)block = ptr;
		*((long*)block + 1) = 0L;
		return block;
	}
}
