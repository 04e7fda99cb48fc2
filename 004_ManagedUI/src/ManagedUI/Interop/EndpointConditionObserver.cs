using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

/// <summary>
/// Owns the native block that holds one of ManagedUI's own observers (see ManagedUI/ManagedObserver.cs): the
/// block owns the observer, so reset and disposal delete it.
/// </summary>
public sealed partial class EndpointConditionObserver : IDisposable
{
    private unsafe NativeInterop.NativeCell* pPtr;

    [HandleProcessCorruptedStateExceptions]
    private unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Both paths release the same native block; it holds nothing managed.
        Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    ~EndpointConditionObserver()
    {
        Dispose(false);
    }
}
