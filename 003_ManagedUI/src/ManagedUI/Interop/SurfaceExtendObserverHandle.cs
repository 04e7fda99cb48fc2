using System;
using System.Runtime.CompilerServices;

/// <summary>
/// Holds the block whose first field owns one of ManagedUI's observers (ManagedUI.Interop.ModelObserverImpl):
/// reset replaces it and Dispose destroys it and frees the block.
/// </summary>
public sealed partial class SurfaceExtendObserverHandle : IDisposable
{
    private unsafe NativeLayouts.HandleBlock* pPtr;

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
