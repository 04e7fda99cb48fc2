using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

/// <summary>
/// Owns the native block that holds one of ManagedUI's own observers (see ManagedUI/ManagedObserver.cs): the
/// block owns the observer, so reset and disposal delete it.
/// </summary>
public sealed partial class NativeObserverHandle12 : IDisposable
{
    private unsafe NativeInterop.NativeCell* pPtr;

    /// <summary>
    /// Owns the given observer: a new block whose first field is the observer pointer.
    /// </summary>
    public unsafe NativeObserverHandle12(NativeLayouts.ManagedObserver* observer)
    {
        pPtr = (NativeInterop.NativeCell*)Module1.@new((ulong)sizeof(NativeInterop.NativeCell));
        *(NativeLayouts.ManagedObserver**)pPtr = observer;
    }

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

    ~NativeObserverHandle12()
    {
        Dispose(false);
    }
}
