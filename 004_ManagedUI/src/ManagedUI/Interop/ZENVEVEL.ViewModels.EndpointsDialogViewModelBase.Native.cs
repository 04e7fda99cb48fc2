partial class NativeEndpointsManagerHandle
{
    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void DestroyNative()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    private unsafe void FinalizeNative()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

partial class EndpointsModelObserverHandle
{
    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void DestroyNative()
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

internal partial class Module1
{
    internal static unsafe void ResetEndpointsManager(global::NativeInterop.NativeChunkRaven* cell)
    {
        ClearSlot(cell);
    }

    internal static unsafe void ResetEndpointsObserver(global::NativeInterop.NativeBlock1044* cell)
    {
        ResetObserverSlot(cell, null);
    }
}

namespace ManagedUI.Interop
{
    partial class NativeEndpointsViewModelBase
    {
        /// <summary>
        /// The destructor of this class: once, it runs the property destroyers its properties
        /// registered, which clear each property, announce it and dispose the old value.
        /// </summary>
        private void Dispose_Derived()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
                m_PropertyDestroyer?.Invoke();
            }
        }
    }
}
