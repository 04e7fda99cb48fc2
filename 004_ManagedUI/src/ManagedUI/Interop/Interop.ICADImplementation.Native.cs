partial class ModelObserverHandle6
{
    /// <summary>
    /// Owns the given observer: a new block whose first field is the observer pointer.
    /// </summary>
    public unsafe ModelObserverHandle6(NativeLayouts.ManagedObserver* observer)
    {
        pPtr = (NativeInterop.NativeBlock0542*)global::Module1.@new((ulong)sizeof(NativeInterop.NativeBlock0542));
        *(NativeLayouts.ManagedObserver**)pPtr = observer;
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

    private unsafe void ReleaseOnFinalize()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

internal partial class Module1
{
    internal static unsafe void ResetModelObserverHandle6(global::NativeInterop.NativeBlock0542* cell)
    {
        ResetObserverSlot(cell, null);
    }
}

namespace ManagedUI.Interop
{
    partial class ViewModelBase6
    {
        /// <summary>
        /// The destructor of this class: once, it runs the property destroyers its properties
        /// registered, which clear each property, announce it and dispose the old value.
        /// </summary>
        private void ReleaseManagedResources()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
                m_PropertyDestroyer?.Invoke();
            }
        }
    }
}
