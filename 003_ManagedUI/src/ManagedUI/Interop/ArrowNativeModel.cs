using System;
using System.Runtime.CompilerServices;

/// <summary>
/// Holds the block whose first field points at the host's IDraftingSmartDimensionsManager.IEditableArrowDirection; the
/// host owns it, so reset only clears the pointer and Dispose frees the block.
/// </summary>
public sealed partial class ArrowNativeModel : IDisposable
{
    private unsafe NativeLayouts.HandleBlock* pPtr;

    /// <summary>
    /// Holds the host's value: a new block whose first field is the value pointer.
    /// </summary>
    public unsafe ArrowNativeModel(IDraftingSmartDimensionsManager.IEditableArrowDirection* value)
    {
        pPtr = (NativeLayouts.HandleBlock*)Module1.@new((ulong)sizeof(NativeLayouts.HandleBlock));
        *(IDraftingSmartDimensionsManager.IEditableArrowDirection**)pPtr = value;
    }

    public unsafe IDraftingSmartDimensionsManager.IEditableArrowDirection* get()
    {
        IDraftingSmartDimensionsManager.IEditableArrowDirection* result = *(IDraftingSmartDimensionsManager.IEditableArrowDirection**)pPtr;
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
