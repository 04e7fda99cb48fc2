using System;
using System.Runtime.CompilerServices;

/// <summary>
/// Holds the block whose first field points at the host's IMeshFromEntitiesManager.IEditableOriginalEntityMethod; the
/// host owns it, so reset only clears the pointer and Dispose frees the block.
/// </summary>
public sealed partial class NativeOriginalEntityMethodHandle : IDisposable
{
    private unsafe NativeLayouts.HandleBlock* pPtr;

    /// <summary>
    /// Holds the host's value: a new block whose first field is the value pointer.
    /// </summary>
    public unsafe NativeOriginalEntityMethodHandle(IMeshFromEntitiesManager.IEditableOriginalEntityMethod* value)
    {
        pPtr = (NativeLayouts.HandleBlock*)Module1.@new((ulong)sizeof(IMeshFromEntitiesManager.IEditableOriginalEntityMethod*));
        *(IMeshFromEntitiesManager.IEditableOriginalEntityMethod**)pPtr = value;
    }

    public unsafe IMeshFromEntitiesManager.IEditableOriginalEntityMethod* @get()
    {
        IMeshFromEntitiesManager.IEditableOriginalEntityMethod* result = *(IMeshFromEntitiesManager.IEditableOriginalEntityMethod**)pPtr;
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
