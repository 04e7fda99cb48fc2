partial class NativeModelHandle14
{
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
