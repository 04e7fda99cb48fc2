partial class NativeSurfaceSplitHandle
{
    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void DisposeImpl()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizeImpl()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ResetSurfaceSplitManagerPointer(global::NativeInterop.NativeTokenAmber* cell)
    {
        ClearSlot(cell);
    }
}

internal partial class Module1
{
    /// <summary>
    /// This part's NativeBuffer has the layout of NativeLayouts.NativeBuffer: the same copy.
    /// </summary>
    internal static unsafe void CopyNativeBuffer(global::NativeInterop.NativeBuffer* destination, global::NativeInterop.NativeBuffer* source)
    {
        CopyAssignNativeBuffer((global::NativeLayouts.NativeBuffer*)destination, (global::NativeLayouts.NativeBuffer*)source);
    }

    internal static unsafe void DestroyNativeBuffer(global::NativeInterop.NativeBuffer* buffer)
    {
        DestroyNativeBuffer((global::NativeLayouts.NativeBuffer*)buffer);
    }
}

namespace ManagedUI.Interop
{
    partial class NativeModelViewModel15
    {
        /// <summary>
        /// The destructor of this class: once, it runs the property destroyers its properties
        /// registered, which clear each property, announce it and dispose the old value.
        /// </summary>
        private void DisposeImpl()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
                m_PropertyDestroyer?.Invoke();
            }
        }
    }
}
