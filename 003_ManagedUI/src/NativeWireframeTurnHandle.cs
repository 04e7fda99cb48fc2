/*
 * Holds a native block whose first pointer-sized slot stores the wireframe turn manager pointer.
 * GetNativeModel and op_MemberSelection return that pointer, reset hands the block to Module1, and
 * disposal goes through DestroyHandle or FinalizeHandle.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

#pragma warning disable CS1591

public sealed partial class NativeWireframeTurnHandle : IDisposable
{
    private unsafe NativeLayouts.NativeRecord50* pPtr;

    public unsafe IWireframeTurnProfileManager* GetNativeModel()
    {
		IWireframeTurnProfileManager* e;
		// pPtr is read as a pointer to the manager pointer, so it must be non-null when this runs.
		e = *(IWireframeTurnProfileManager**)pPtr;
		GC.KeepAlive(this);
		return e;
    }

    [SpecialName]
    public unsafe IWireframeTurnProfileManager* op_MemberSelection()
    {
		IWireframeTurnProfileManager* e;
		e = *(IWireframeTurnProfileManager**)pPtr;
		GC.KeepAlive(this);
		return e;
    }

	public unsafe void reset() {
		// Takes no new pointer, unlike the observer handles' reset.
		Module1.ResetWireframeTurnManager(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			DestroyHandle();
		}
		else
		{
			FinalizeHandle();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

#pragma warning restore CS1591
