/*
 * Owns a pointer to a native block and exposes the NativeBlockSmall51 pointer stored in its first
 * field. reset passes the block to Module1.ResetGeometryTypeValuesObserver, and
 * GeometryTypeEditorBase reads and resets two such observers when it releases its values.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class GeometryTypeValuesObserver : IDisposable
{
    [SpecialName]
    public unsafe ManagedUI.Interop.NativeBlockSmall51* op_MemberSelection()
    {
        // Requires pPtr to be non-null; the KeepAlive below holds this object reachable until the
        // read has finished.
        var tmp = *(ManagedUI.Interop.NativeBlockSmall51**)pPtr;
        GC.KeepAlive(this);
        return tmp;
    }

    public unsafe void reset()
    {
        Module1.ResetGeometryTypeValuesObserver(pPtr);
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

    private unsafe NativeInterop.NativeRecord075* pPtr;
}
