partial class NativeValueObserver4
{
    /// <summary>
    /// Owns the given observer of a value collection (none where the host keeps no such
    /// collection): a new block whose first field is the observer pointer.
    /// </summary>
    public unsafe NativeValueObserver4(global::ManagedUI.Interop.NativeBlockSmall55* observer)
    {
        pPtr = (global::NativeInterop.NativeRecord079*)global::Module1.@new((ulong)sizeof(global::NativeInterop.NativeRecord079));
        *(global::ManagedUI.Interop.NativeBlockSmall55**)pPtr = observer;
    }

    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void DisposeManagedResources()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }

    private unsafe void ReleaseNativeResources()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ResetNativeValueObserver4(global::NativeInterop.NativeRecord079* cell)
    {
        ResetObserverSlot(cell, null);
    }
}
