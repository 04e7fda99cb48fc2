using System;
using System.Runtime.InteropServices;

partial class WireframeCurveOnOneEdgeObserverHandle
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe WireframeCurveOnOneEdgeObserverHandle(ManagedUI.Interop.OpaqueBlock116* ptr)
	{
		pPtr = (NativeLayouts.Block16Part44*)Module1.@new((ulong)sizeof(NativeLayouts.Block16Part44));
		*(void**)pPtr = null;
		reset(ptr);
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void DestroyManaged()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void DestroyNative()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetOneEdgeObserver(NativeLayouts.Block16Part44* slot, ManagedUI.Interop.OpaqueBlock116* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}

namespace NativeLayouts
{
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	public struct Block16Part44 { }
}

namespace ManagedUI.Interop
{
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	public struct OpaqueBlock116 { }
}
