using System;
using System.Runtime.CompilerServices;

/// <summary>
/// Holds the block whose first field owns one of ManagedUI's observers (ManagedUI.Interop.ModelObserverImpl):
/// reset replaces it and Dispose destroys it and frees the block.
/// </summary>
public sealed partial class NativeOriginalEntityMethodObserverHandle : IDisposable
{
    private unsafe NativeLayouts.HandleBlock* pPtr;

    /// <summary>
    /// Owns the given observer: a new block whose first field is the observer pointer.
    /// </summary>
    public unsafe NativeOriginalEntityMethodObserverHandle(ManagedUI.Interop.ModelObserverImpl* ptr)
    {
        pPtr = (NativeLayouts.HandleBlock*)Module1.@new((ulong)sizeof(void*));
        *(void**)pPtr = null;
        reset(ptr);
    }

    public unsafe void reset(ManagedUI.Interop.ModelObserverImpl* ptr)
    {
        Module1.ResetObserverSlot(pPtr, ptr);
        GC.KeepAlive(this);
    }

    public unsafe void Dispose()
    {
        Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
        GC.KeepAlive(this);
    }
}
