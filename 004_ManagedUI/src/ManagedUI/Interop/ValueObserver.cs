using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

/// <summary>
/// Owns the native block that holds one of ManagedUI's own observers (see ManagedUI/ManagedObserver.cs): the
/// block owns the observer, so reset and disposal delete it.
/// </summary>
public sealed partial class ValueObserver : IDisposable
{
    private unsafe NativeInterop.NativeCell* pPtr;

    /// <summary>
    /// Owns the given observer (null for none): a new block whose first field is the observer
    /// pointer.
    /// </summary>
    public unsafe ValueObserver(NativeLayouts.ManagedObserver* ptr)
    {
        pPtr = (NativeInterop.NativeCell*)Module1.@new((ulong)sizeof(NativeInterop.NativeCell));
        *(NativeLayouts.ManagedObserver**)pPtr = ptr;
    }

    public unsafe NativeLayouts.ManagedObserver* op_MemberSelection()
    {
        NativeLayouts.ManagedObserver* result = *(NativeLayouts.ManagedObserver**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    public unsafe void reset()
    {
        Module1.ResetObserverSlot(pPtr, null);
        GC.KeepAlive(this);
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

    ~ValueObserver()
    {
        Dispose(false);
    }
}
