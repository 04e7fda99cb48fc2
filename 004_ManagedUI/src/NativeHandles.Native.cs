partial class DraftingCrossHatchHandle
{
    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void DisposeCore()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizeCore()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

partial class NativeObserverHandle11
{
    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void DisposeCore()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizeCore()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

partial class WrappingHandle2
{
    /// <summary>
    /// Releases the wrapped object the block owns, then frees the block.
    /// </summary>
    private unsafe void DisposeCore()
    {
        global::Module1.FreeOwnedCell(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizeCore()
    {
        global::Module1.FreeOwnedCell(pPtr);
        pPtr = null;
    }
}

partial class CollectionObserverHandle5
{
    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void DisposeCore()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizeCore()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

partial class DraftingLeaderHandle
{
    /// <summary>
    /// Holds the host's manager: a new block whose first field is the manager pointer.
    /// </summary>
    public unsafe DraftingLeaderHandle(IDraftingLeaderManager* manager)
    {
        pPtr = (NativeInterop.OpaqueBlock33*)global::Module1.@new((ulong)sizeof(NativeInterop.OpaqueBlock33));
        *(IDraftingLeaderManager**)pPtr = manager;
    }

    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void DisposeCore()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizeCore()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

partial class LeaderObserverHandle
{
    /// <summary>
    /// Owns the given observer: a new block whose first field is the observer pointer.
    /// </summary>
    public unsafe LeaderObserverHandle(NativeLayouts.ManagedObserver* ptr)
    {
        pPtr = (NativeInterop.NativeRecord108*)global::Module1.@new((ulong)sizeof(NativeInterop.NativeRecord108));
        *(NativeLayouts.ManagedObserver**)pPtr = ptr;
    }

    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void DisposeCore()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizeCore()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ResetCrossHatchManagerPointer(global::NativeInterop.OpaqueBlock31* cell)
    {
        ClearSlot(cell);
    }

    internal static unsafe void ResetModelObserverPointer(global::NativeInterop.NativeRecord106* cell)
    {
        ResetObserverSlot(cell, null);
    }

    internal static unsafe void ResetWrappingPointer(global::NativeInterop.Blob16K* cell)
    {
        ResetOwnedCell(cell);
    }

    internal static unsafe void ResetCollectionObserverPointer(global::NativeInterop.NativeRecord026* cell)
    {
        ResetObserverSlot(cell, null);
    }

    internal static unsafe void ResetLeaderManagerPointer(global::NativeInterop.OpaqueBlock33* cell)
    {
        ClearSlot(cell);
    }

    internal static unsafe void ResetLeaderObserverPointer(global::NativeInterop.NativeRecord108* cell)
    {
        ResetObserverSlot(cell, null);
    }
}

internal partial class Module1
{
    internal static unsafe global::NativeInterop.Blob16K* ConstructWrappingPointer(global::NativeInterop.Blob16K* memory, global::NativeInterop.WrappingFunction* target)
    {
        return (global::NativeInterop.Blob16K*)ConstructOwnedCell(memory, target);
    }
}
