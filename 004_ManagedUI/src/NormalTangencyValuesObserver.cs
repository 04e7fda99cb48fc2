/*
 * Owns a pointer to a native block and exposes the NativeBlockSmall52 pointer held in its first
 * field. reset passes the block to Module1.ResetNormalTangencyValuesObserver, and
 * NormalTangencyEditorBase reads and resets two such observers while releasing its values.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class NormalTangencyValuesObserver : IDisposable
{
    [SpecialName]
    public unsafe ManagedUI.Interop.NativeBlockSmall52* op_MemberSelection()
    {
        // pPtr must be non-null, since it is read as a pointer to a pointer; KeepAlive below holds
        // this object reachable until the read completes.
        var tmp = *(ManagedUI.Interop.NativeBlockSmall52**)pPtr;
        GC.KeepAlive(this);
        return tmp;
    }

    public unsafe void reset()
    {
        Module1.ResetNormalTangencyValuesObserver(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
    {
        if (bDisposing)
        {
            ReleaseManaged();
        }
        else
        {
            ReleaseNative();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe NativeInterop.NativeRecord076* pPtr;
}
