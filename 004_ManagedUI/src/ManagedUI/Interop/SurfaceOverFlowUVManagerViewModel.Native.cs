namespace ZENVEVEL.ViewModels
{
    partial class CommandDialogViewModel2
    {
        protected unsafe CommandDialogViewModel2(ISurfaceOverflowUVManager* manager)
            : base(manager)
        {
        }

        /// <summary>
        /// The destructor of this class: it records, once, that it has been disposed.
        /// </summary>
        private void pvt_do_Dispose()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }
    }
}

namespace ManagedUI.Interop
{
    partial class NativeModelViewModel4
    {
        /// <summary>
        /// The destructor of this class: once, it runs the property destroyers its properties
        /// registered, which clear each property, announce it and dispose the old value.
        /// </summary>
        private void pvt_do_Dispose()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
                m_PropertyDestroyer?.Invoke();
            }
        }
    }
}

namespace ManagedUI.Interop
{
    partial class AssignableGeometryTypeValue
    {
        /// <summary>
        /// The collection holds the enumeration values of the native standard- or recent-values
        /// collection; spValue is the native item being added or removed.
        /// </summary>
        protected override unsafe void AddCollectionValue(global::System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.SurfaceOverflowUVManagerViewModel.GeometryType> collection, global::NativeInterop.NativeBlockCedar* spValue)
        {
            collection.Add((ZENVEVEL.Interop.SurfaceOverflowUVManagerViewModel.GeometryType)global::Module1.ReadCollectionValue(spValue));
        }

        protected override unsafe void RemoveCollectionValue(global::System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.SurfaceOverflowUVManagerViewModel.GeometryType> collection, global::NativeInterop.NativeBlockCedar* spValue)
        {
            collection.Remove((ZENVEVEL.Interop.SurfaceOverflowUVManagerViewModel.GeometryType)global::Module1.ReadCollectionValue(spValue));
        }
    }
}
