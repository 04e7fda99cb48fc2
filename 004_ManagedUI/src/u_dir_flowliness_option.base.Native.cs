partial class NativeUVObserverHandle
{
    /// <summary>
    /// Owns the given observer: a new block whose first field is the observer pointer.
    /// </summary>
    public unsafe NativeUVObserverHandle(NativeLayouts.ManagedObserver* observer)
    {
        pPtr = (global::NativeBlock025*)global::Module1.@new((ulong)sizeof(global::NativeBlock025));
        *(NativeLayouts.ManagedObserver**)pPtr = observer;
    }

    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void DisposeManaged()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }

    private unsafe void DisposeUnmanaged()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ResetUVObserver(global::NativeBlock025* cell)
    {
        ResetObserverSlot(cell, null);
    }
}
