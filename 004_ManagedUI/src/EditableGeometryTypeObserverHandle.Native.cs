partial class NativeModelHandle14
{
    /// <summary>
    /// Holds the host's manager: a new block whose first field is the manager pointer.
    /// </summary>
    public unsafe NativeModelHandle14(IWireframeRectangleManager* manager)
    {
        pPtr = (global::NativeInterop.NativeRecord009*)global::Module1.@new((ulong)sizeof(IWireframeRectangleManager*));
        *(IWireframeRectangleManager**)pPtr = manager;
    }

    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void DestroyHandle()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizeHandle()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

partial class NativeObserverHandle8
{
    /// <summary>
    /// Owns the given observer: a new block whose first field is the observer pointer.
    /// </summary>
    public unsafe NativeObserverHandle8(global::NativeLayouts.ManagedObserver* observer)
    {
        pPtr = (global::NativeInterop.NativeBlock1253*)global::Module1.@new((ulong)sizeof(void*));
        *(global::NativeLayouts.ManagedObserver**)pPtr = observer;
    }

    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void DestroyHandle()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizeHandle()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

partial class EditableGeometryTypeObserverHandle
{
    /// <summary>
    /// Owns the given observer: a new block whose first field is the observer pointer.
    /// </summary>
    public unsafe EditableGeometryTypeObserverHandle(global::NativeLayouts.ManagedObserver* observer)
    {
        pPtr = (global::NativeInterop.NativeBlock1244*)global::Module1.@new((ulong)sizeof(void*));
        *(global::NativeLayouts.ManagedObserver**)pPtr = observer;
    }

    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void DestroyHandle()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizeHandle()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

partial class ValueObserverHandle3
{
    /// <summary>
    /// A block that owns no observer yet.
    /// </summary>
    public unsafe ValueObserverHandle3()
    {
        pPtr = (global::NativeInterop.NativeRecord097*)global::Module1.@new((ulong)sizeof(void*));
        *(void**)pPtr = null;
    }

    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void DestroyHandle()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizeHandle()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ResetNativeModelPointer(global::NativeInterop.NativeRecord009* cell)
    {
        ClearSlot(cell);
    }

    internal static unsafe void ResetModelObserverPointer(global::NativeInterop.NativeBlock1253* cell)
    {
        ResetObserverSlot(cell, null);
    }

    internal static unsafe void ResetEditableGeometryTypeObserverPointer(global::NativeInterop.NativeBlock1244* cell)
    {
        ResetObserverSlot(cell, null);
    }

    internal static unsafe void ResetValueObserverPointer(global::NativeInterop.NativeRecord097* cell)
    {
        ResetObserverSlot(cell, null);
    }
}
