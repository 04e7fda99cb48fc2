namespace ManagedUI.Interop
{
    partial class BlendTwoSurfacesGeometryTypeViewModelBase
    {
        /// <summary>
        /// Holds the host's geometry type value for the life of the view model, with an observer of
        /// its model that reports its changes here.
        /// </summary>
        protected unsafe BlendTwoSurfacesGeometryTypeViewModelBase(ISurfaceBlendTwoSurfacesManager.IEditableGeometryType* value)
        {
            m_spNativeModel = new global::EditableGeometryModelHandle(value);
            m_spModelObserver = new global::EditableGeometryObserverHandle((OpaqueBlock052*)global::Module1.ObserveModel(&value->Value.Model, () => RaisePropertyChanged(string.Empty)));
        }

        /// <summary>
        /// The destructor of this class: once, it runs the property destroyers its properties
        /// registered, which clear each property, announce it and dispose the old value.
        /// </summary>
        private void DisposeManagedState()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
                m_PropertyDestroyer?.Invoke();
            }
        }
    }
}
