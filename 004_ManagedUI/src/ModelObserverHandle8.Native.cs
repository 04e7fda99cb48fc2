partial class ModelObserverHandle8
{
    /// <summary>
    /// Owns the given observer: a new block whose first field is the observer pointer.
    /// </summary>
    public unsafe ModelObserverHandle8(NativeLayouts.ManagedObserver* observer)
    {
        pPtr = (global::NativeInterop.NativeBlock069*)global::Module1.@new((ulong)sizeof(global::NativeInterop.NativeBlock069));
        *(NativeLayouts.ManagedObserver**)pPtr = observer;
    }

    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void DestroyPointer()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizePointer()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ResetModelObserverPointer(global::NativeInterop.NativeBlock069* cell)
    {
        ResetObserverSlot(cell, null);
    }
}
