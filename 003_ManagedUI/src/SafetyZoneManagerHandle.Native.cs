using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;
using ManagedUI.Interop;

partial class SafetyZoneManagerHandle
{
	/// <summary>
	/// Holds the host's manager: a new block whose first field is the manager pointer.
	/// </summary>
	public unsafe SafetyZoneManagerHandle(ISafetyZoneManager* manager)
	{
		pPtr = (NativeLayouts.NativeBlob054*)Module1.@new((ulong)sizeof(ISafetyZoneManager*));
		*(ISafetyZoneManager**)pPtr = manager;
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: free the block (the host
	/// object it refers to stays the host's).
	/// </summary>
	private unsafe void ReleaseOnFinalize()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}

	private unsafe void ReleaseOnDispose()
	{
		Module1.DeleteBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetSafetyZoneManagerHandle(NativeLayouts.NativeBlob054* slot)
	{
		ClearSlot(slot);
	}
}
