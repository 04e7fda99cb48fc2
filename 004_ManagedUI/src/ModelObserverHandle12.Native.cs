partial class ModelObserverHandle12
{
    /// <summary>
    /// Owns the given observer: a new block whose first field is the observer pointer.
    /// </summary>
    public unsafe ModelObserverHandle12(global::NativeLayouts.ManagedObserver* observer)
    {
        pPtr = (global::NativeInterop.NativeBlock1124*)global::Module1.@new((ulong)sizeof(void*));
        *(global::NativeLayouts.ManagedObserver**)pPtr = observer;
    }

    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void OnDispose()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }

    private unsafe void OnFinalize()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ResetModelObserver(global::NativeInterop.NativeBlock1124* cell)
    {
        ResetObserverSlot(cell, null);
    }
}
