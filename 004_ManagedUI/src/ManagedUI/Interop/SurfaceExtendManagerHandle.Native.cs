namespace ManagedUI.Interop
{
    partial class SurfaceExtendManagerHandle
    {
        /// <summary>
        /// Frees the block. The host object it points to belongs to the host and stays.
        /// </summary>
        private unsafe void ReleaseManagedResources()
        {
            global::Module1.DeleteBlock(pPtr);
            pPtr = null;
        }

        private unsafe void ReleaseNativeResources()
        {
            global::Module1.DeleteBlock(pPtr);
            pPtr = null;
        }
    }
}

internal partial class Module1
{
    internal static unsafe void ResetSurfaceExtendManager(global::NativeInterop.NativeCellRaven* cell)
    {
        ClearSlot(cell);
    }
}
