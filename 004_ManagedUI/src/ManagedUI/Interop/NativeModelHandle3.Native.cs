internal partial class Module1
{
    internal static unsafe void ResetNativeModelHandle3(global::NativeInterop.NativeCellCedar* cell)
    {
        ClearSlot(cell);
    }
}

namespace ManagedUI.Interop
{
    partial class NativeModelHandle3
    {
        /// <summary>
        /// Frees the block. The host object it points to belongs to the host and stays.
        /// </summary>
        private unsafe void ReleaseOnFinalize()
        {
            global::Module1.DeleteBlock(pPtr);
            pPtr = null;
        }

        /// <summary>
        /// Frees the block. The host object it points to belongs to the host and stays.
        /// </summary>
        private unsafe void ReleaseOnDispose()
        {
            global::Module1.DeleteBlock(pPtr);
            pPtr = null;
        }
    }
}
