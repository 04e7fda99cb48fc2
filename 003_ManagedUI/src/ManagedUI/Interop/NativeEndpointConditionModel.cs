using System;
using System.Runtime.CompilerServices;

/// <summary>
/// Holds the block whose first field points at the host's IWireframeSplineEndpointCondition; the
/// host owns it, so reset only clears the pointer and Dispose frees the block.
/// </summary>
public sealed partial class NativeEndpointConditionModel : IDisposable
{
    private unsafe NativeLayouts.HandleBlock* pPtr;

    /// <summary>
    /// Holds the host's endpoint condition: a new block whose first field is its pointer.
    /// </summary>
    public unsafe NativeEndpointConditionModel(IWireframeSplineEndpointCondition* condition)
    {
        pPtr = (NativeLayouts.HandleBlock*)Module1.@new((ulong)sizeof(NativeLayouts.HandleBlock));
        *(IWireframeSplineEndpointCondition**)pPtr = condition;
    }

    public unsafe IWireframeSplineEndpointCondition* get()
    {
        IWireframeSplineEndpointCondition* result = *(IWireframeSplineEndpointCondition**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    public unsafe void reset()
    {
        Module1.ClearSlot(pPtr);
        GC.KeepAlive(this);
    }

    public unsafe void Dispose()
    {
        Module1.DeleteBlock(pPtr);
        pPtr = null;
        GC.KeepAlive(this);
    }
}
