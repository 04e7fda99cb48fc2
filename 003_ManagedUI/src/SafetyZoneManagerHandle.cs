/*
 * Holds a native block that starts with a safety-zone manager pointer. Both accessors return that
 * pointer, and reset delegates to native code. Explicit disposal calls ReleaseOnDispose and the
 * other path calls ReleaseOnFinalize.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class SafetyZoneManagerHandle : IDisposable
{
    private unsafe NativeLayouts.NativeBlob054* pPtr;

    public unsafe ISafetyZoneManager* GetNativeModel()
    {
        // The block's first field is the manager pointer, hence the cast to a pointer to a pointer
        // and a single dereference.
        ISafetyZoneManager* result = *(ISafetyZoneManager**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    [SpecialName]
    public unsafe ISafetyZoneManager* op_MemberSelection()
    {
        ISafetyZoneManager* result = *(ISafetyZoneManager**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    public unsafe void reset()
    {
        Module1.ResetSafetyZoneManagerHandle(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
