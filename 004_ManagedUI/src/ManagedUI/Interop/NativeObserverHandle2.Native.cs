internal partial class Module1
{
    internal static unsafe void ResetNativeObserverHandle2(global::NativeInterop.NativeBlock012* cell)
    {
        ResetObserverSlot(cell, null);
    }
}

namespace ManagedUI.Interop
{
    partial class NativeObserverHandle2
    {
        /// <summary>
        /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
        /// the view model freed), then frees the block.
        /// </summary>
        private unsafe void ReleaseOnFinalize()
        {
            global::Module1.DeleteObserverBlock(pPtr);
            pPtr = null;
        }

        /// <summary>
        /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
        /// the view model freed), then frees the block.
        /// </summary>
        private unsafe void ReleaseOnDispose()
        {
            global::Module1.DeleteObserverBlock(pPtr);
            pPtr = null;
        }
    }
}
