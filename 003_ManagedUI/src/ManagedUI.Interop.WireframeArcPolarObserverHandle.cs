/*
 * Holds a native block and forwards reset, with a caller-supplied OpaqueBlock099 pointer, to
 * Module1.ResetPolarObserverPointer. Dispose(true) calls ReleaseManaged and Dispose(false) calls
 * ReleaseNative, never both.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

#pragma warning disable IDE0060

#nullable enable

public sealed partial class WireframeArcPolarObserverHandle : IDisposable
{
    private unsafe NativeLayouts.Block16Part27* pPtr;

    public unsafe void reset(ManagedUI.Interop.OpaqueBlock099* ptr)
    {
        Module1.ResetPolarObserverPointer(pPtr, ptr);
        // Keeps the handle reachable until the native call returns.
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
            ReleaseManaged();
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
}
