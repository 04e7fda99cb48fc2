partial class DraftingNoteManagerHandle
{
    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void DisposeManagedResources()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizeUnmanagedResources()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

partial class EditableNoteTypeHandle
{
    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void DisposeManagedResources()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizeUnmanagedResources()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ResetDraftingNoteManagerPointer(global::NativeInterop.OpaqueBlock42* cell)
    {
        ClearSlot(cell);
    }

    internal static unsafe void ResetEditableNoteTypePointer(global::NativeInterop.OpaqueBlock39* cell)
    {
        ClearSlot(cell);
    }
}
