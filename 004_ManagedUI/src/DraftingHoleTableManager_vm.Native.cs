partial class HoleTableModelWrapper
{
    /// <summary>
    /// Holds the host's manager: a new block whose first field is the manager pointer.
    /// </summary>
    public unsafe HoleTableModelWrapper(IDraftingHoleTableManager* manager)
    {
        pPtr = (NativeInterop.OpaqueBlock32*)global::Module1.@new((ulong)sizeof(NativeInterop.OpaqueBlock32));
        *(IDraftingHoleTableManager**)pPtr = manager;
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

partial class HoleTableObserverWrapper
{
    /// <summary>
    /// Owns the given observer: a new block whose first field is the observer pointer.
    /// </summary>
    public unsafe HoleTableObserverWrapper(NativeLayouts.ManagedObserver* observer)
    {
        pPtr = (NativeInterop.NativeRecord107*)global::Module1.@new((ulong)sizeof(NativeInterop.NativeRecord107));
        *(NativeLayouts.ManagedObserver**)pPtr = observer;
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
    internal static unsafe void ResetHoleTableManager(global::NativeInterop.OpaqueBlock32* cell)
    {
        ClearSlot(cell);
    }

    internal static unsafe void ResetHoleTableObserver(global::NativeInterop.NativeRecord107* cell)
    {
        ResetObserverSlot(cell, null);
    }
}
