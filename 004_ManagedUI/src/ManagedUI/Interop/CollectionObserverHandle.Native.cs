namespace ManagedUI.Interop
{
    partial class CollectionObserverHandle
    {
        /// <summary>
        /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
        /// the view model freed), then frees the block.
        /// </summary>
        private unsafe void ReleasePointer()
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
}

internal partial class Module1
{
    internal static unsafe void ResetCollectionObserver(global::NativeInterop.NativeRecord025* cell)
    {
        ResetObserverSlot(cell, null);
    }
}
