namespace ManagedUI.Interop
{
    partial class ModelObserverHandle
    {
        /// <summary>
        /// Owns the given observer: a new block whose first field is the observer pointer.
        /// </summary>
        public unsafe ModelObserverHandle(NativeLayouts.ManagedObserver* observer)
        {
            pPtr = (global::NativeInterop.NativeBlock0262*)global::Module1.@new((ulong)sizeof(global::NativeInterop.NativeBlock0262));
            *(NativeLayouts.ManagedObserver**)pPtr = observer;
        }

        /// <summary>
        /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
        /// the view model freed), then frees the block.
        /// </summary>
        private unsafe void ReleaseManagedResources()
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
}

internal partial class Module1
{
    internal static unsafe void ResetModelObserver(global::NativeInterop.NativeBlock0262* cell)
    {
        ResetObserverSlot(cell, null);
    }
}
