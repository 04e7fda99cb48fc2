/*
 * Holds a native pointer for a three-points arc manager and exposes the manager pointer it refers
 * to, a reset through Module1, and disposal.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class ThreePointsManagerHandle : IDisposable
{
	public unsafe IWireframeArcThreePointsManager* GetManager()
	{
		// Dereferences pPtr once, so the manager pointer is whatever is stored at that address.
		// op_MemberSelection returns the identical value.
		IWireframeArcThreePointsManager* retVal = *(IWireframeArcThreePointsManager**)pPtr;
		GC.KeepAlive(this);
		return retVal;
	}

	[SpecialName]
	public unsafe IWireframeArcThreePointsManager* op_MemberSelection()
	{
		IWireframeArcThreePointsManager* retVal = *(IWireframeArcThreePointsManager**)pPtr;
		GC.KeepAlive(this);
		return retVal;
	}

	public unsafe void reset()
	{
		Module1.ResetThreePointsManager(pPtr);
		GC.KeepAlive(this);
	}

	unsafe private NativeInterop.NativeTokenPebble* pPtr;

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Explicit disposal takes the ReleaseOnDispose path, while disposing false takes
		// ReleaseOnFinalize.
		if (disposing)
		{
			ReleaseOnDispose();
		}
		else
		{
			ReleaseOnFinalize();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
		return;
	}
}
