/*
 * Owns a pointer to a native span whose first field holds an IEditableSyncMethod pointer.
 * GetSyncMethod and op_MemberSelection return that stored pointer. reset passes the span to
 * Module1.ResetSyncMethodHandle, and Dispose calls ReleaseOnDispose or ReleaseOnFinalize according
 * to its flag.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

public sealed partial class SyncMethodHandle : IDisposable
{
    private unsafe NativeInterop.NativeSpanYarrow* pPtr;

    public unsafe ISurfaceRuledLoftedManager.IEditableSyncMethod* GetSyncMethod()
    {
        // pPtr must be non-null. The double cast reads the pointer held at the start of the span.
        ISurfaceRuledLoftedManager.IEditableSyncMethod* result = *(ISurfaceRuledLoftedManager.IEditableSyncMethod**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    [SpecialName]
    public unsafe ISurfaceRuledLoftedManager.IEditableSyncMethod* op_MemberSelection()
    {
        ISurfaceRuledLoftedManager.IEditableSyncMethod* result = *(ISurfaceRuledLoftedManager.IEditableSyncMethod**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

	public unsafe void reset()
    {
        Module1.ResetSyncMethodHandle(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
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
		// Suppressing finalization after the disposing release keeps the object from being
		// finalized once it is already disposed.
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
