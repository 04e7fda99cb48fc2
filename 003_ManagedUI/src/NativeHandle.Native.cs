using System;
using System.Runtime.CompilerServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class NativeHandle
{
	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void DestroyNative()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void FinalizeNative()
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
	internal static unsafe NativeLayouts.Block16Part96* InitializeBlock(NativeLayouts.Block16Part96* block, NativeLayouts.NativeBlock* ptr)
	{
		return (NativeLayouts.Block16Part96*)ConstructOwnedCell(block, ptr);
	}
}
