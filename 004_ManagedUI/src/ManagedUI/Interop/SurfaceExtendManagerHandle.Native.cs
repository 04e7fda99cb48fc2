namespace ManagedUI.Interop
{
    partial class SurfaceExtendManagerHandle
    {
        /// <summary>
        /// Holds the host's manager: a new block whose first field is its pointer.
        /// </summary>
        public unsafe SurfaceExtendManagerHandle(global::ISurfaceExtendManager* value)
        {
            pPtr = (global::NativeInterop.NativeCellRaven*)global::Module1.@new((ulong)sizeof(global::NativeInterop.NativeCellRaven));
            *(global::ISurfaceExtendManager**)pPtr = value;
        }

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
