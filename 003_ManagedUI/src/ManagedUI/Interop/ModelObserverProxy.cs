using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

public sealed partial class ModelObserverProxy : IDisposable
{
    private unsafe NativeLayouts.NativeRecord101* pPtr;
    public unsafe void reset(ManagedUI.Interop.OpaqueBlock039* ptr)
    {
        // This keeps the wrapper reachable until Module1.acom returns.
        Module1.acom(pPtr, ptr);
        System.GC.KeepAlive(this);
    }
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
        if (A_0)
        {
            ReleaseManaged();
        }
        else
        {
            ReleaseUnmanaged();
        }
    }
    public void Dispose()
    {
        Dispose(true);
        // SuppressFinalize follows a full release, so finalization does not run the unmanaged path
        // again.
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
}
