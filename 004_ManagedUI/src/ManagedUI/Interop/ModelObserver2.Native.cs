namespace ManagedUI.Interop
{
    partial class ModelObserver2
    {
        /// <summary>
        /// Owns the given observer: a new block whose first field is the observer pointer.
        /// </summary>
        public unsafe ModelObserver2(global::NativeLayouts.ManagedObserver* observer)
        {
            pPtr = (global::NativeInterop.NativeBlock1054*)global::Module1.@new((ulong)sizeof(global::NativeInterop.NativeBlock1054));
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
    internal static unsafe void ResetOffsetDirectionObserver(global::NativeInterop.NativeBlock1054* cell)
    {
        ResetObserverSlot(cell, null);
    }
}
