namespace ManagedUI.Interop
{
    partial class CollectionObserver
    {
        /// <summary>
        /// Owns the given observer of a values collection (null for none): a new block whose first
        /// field is the observer pointer.
        /// </summary>
        public unsafe CollectionObserver(global::NativeLayouts.ManagedObserver* observer)
        {
            pPtr = (global::NativeInterop.NativeRecord089*)global::Module1.@new((ulong)sizeof(global::NativeInterop.NativeRecord089));
            *(global::NativeLayouts.ManagedObserver**)pPtr = observer;
        }

        /// <summary>
        /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
        /// the view model freed), then frees the block.
        /// </summary>
        private unsafe void DisposeNative()
        {
            global::Module1.DeleteObserverBlock(pPtr);
            pPtr = null;
        }

        private unsafe void FinalizeNative()
        {
            global::Module1.DeleteObserverBlock(pPtr);
            pPtr = null;
        }
    }
}

internal partial class Module1
{
    internal static unsafe void ResetCollectionObserver(global::NativeInterop.NativeRecord089* cell)
    {
        ResetObserverSlot(cell, null);
    }
}
