using System;
using System.Runtime.InteropServices;

partial class ModelObserverHandle11
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe ModelObserverHandle11(ManagedUI.Interop.OpaqueBlock121* ptr)
	{
		pPtr = (NativeLayouts.Block16Part49*)Module1.@new((ulong)sizeof(NativeLayouts.Block16Part49));
		*(void**)pPtr = null;
		reset(ptr);
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void _Dispose()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void _DisposeFinal()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void WireframeCurveSliceSpacingManager_reset(NativeLayouts.Block16Part49* slot, ManagedUI.Interop.OpaqueBlock121* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}

namespace NativeLayouts
{
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	public struct Block16Part49 { }
}

namespace ManagedUI.Interop
{
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	public struct OpaqueBlock121 { }
}
