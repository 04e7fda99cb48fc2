internal partial class Module1
{
    internal static unsafe void ResetWireframeLineTangentHandle(global::NativeInterop.NativeRecordCedar* cell)
    {
        ClearSlot(cell);
    }

    internal static unsafe void ResetModelObserverHandle13(global::NativeInterop.NativeBlock1154* cell)
    {
        ResetObserverSlot(cell, null);
    }
}

partial class WireframeLineTangentHandle
{
    /// <summary>
    /// Holds the host's manager: a new block whose first field is the manager pointer.
    /// </summary>
    public unsafe WireframeLineTangentHandle(IWireframeLineTangentThroughPointManager* manager)
    {
        pPtr = (global::NativeInterop.NativeRecordCedar*)global::Module1.@new((ulong)sizeof(global::NativeInterop.NativeRecordCedar));
        *(IWireframeLineTangentThroughPointManager**)pPtr = manager;
    }

    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void DestroyHandle()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }

    /// <summary>
    /// Frees the block. The host object it points to belongs to the host and stays.
    /// </summary>
    private unsafe void FinalizeHandle()
    {
        global::Module1.DeleteBlock(pPtr);
        pPtr = null;
    }
}

partial class ModelObserverHandle13
{
    /// <summary>
    /// Owns the given observer: a new block whose first field is the observer pointer.
    /// </summary>
    public unsafe ModelObserverHandle13(global::NativeLayouts.ManagedObserver* observer)
    {
        pPtr = (global::NativeInterop.NativeBlock1154*)global::Module1.@new((ulong)sizeof(global::NativeInterop.NativeBlock1154));
        *(global::NativeLayouts.ManagedObserver**)pPtr = observer;
    }

    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void DestroyHandle()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }

    /// <summary>
    /// Deletes the observer the block owns (detached from the model it observes, its GCHandle to
    /// the view model freed), then frees the block.
    /// </summary>
    private unsafe void FinalizeHandle()
    {
        global::Module1.DeleteObserverBlock(pPtr);
        pPtr = null;
    }
}

namespace ManagedUI.Interop
{
    partial class NativeTangentViewModelBase
    {
        /// <summary>
        /// Holds the host's manager for the life of the view model, with an observer of the
        /// manager's model that reports its changes here.
        /// </summary>
        protected unsafe NativeTangentViewModelBase(IWireframeLineTangentThroughPointManager* manager)
        {
            m_spNativeModel = new WireframeLineTangentHandle(manager);
            m_spModelObserver = new ModelObserverHandle13(global::Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
        }

        /// <summary>
        /// The destructor of this class: once, it runs the property destroyers its properties
        /// registered, which clear each property, announce it and dispose the old value.
        /// </summary>
        private void DestroyViewModel()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
                m_PropertyDestroyer?.Invoke();
            }
        }
    }
}
