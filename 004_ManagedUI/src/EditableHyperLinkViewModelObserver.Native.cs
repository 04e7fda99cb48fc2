partial class NoteTypeValuesObserverHandle
{
    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void DisposeManagedResources()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizeUnmanagedResources()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

partial class DraftingNoteManagerObserverHandle
{
    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void DisposeManagedResources()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizeUnmanagedResources()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

partial class EditableNoteTypeObserverHandle
{
    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void DisposeManagedResources()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizeUnmanagedResources()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ResetNoteTypeValuesObserverPointer(global::NativeInterop.NativeRecord035* cell)
    {
        ResetObserverSlot(cell, null);
    }

    internal static unsafe void ResetDraftingNoteManagerObserverPointer(global::NativeInterop.NativeRecord117* cell)
    {
        ResetObserverSlot(cell, null);
    }

    internal static unsafe void ResetEditableNoteTypeObserverPointer(global::NativeInterop.NativeRecord114* cell)
    {
        ResetObserverSlot(cell, null);
    }
}
